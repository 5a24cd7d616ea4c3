/// <summary>
/// Set on a resource collection (ResourceCollection2.Initializer) by code that prepares the
/// resources the collection adds.
/// </summary>
public interface IResourceInitializer
{
}
