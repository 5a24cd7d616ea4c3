using System.Windows.Forms;

/// <summary>Hands a week scheduler the image list its items draw their icons from.</summary>
public class FileItemLink
{
	public static void AssignImages(ImageList images, IAppointmentBinding schedule)
	{
		if (schedule != null)
			schedule.Images = images;
	}
}

public partial class IAppointmentBinding
{
	/// <summary>The images the scheduler's item icons come from.</summary>
	public ImageList Images { get; set; }
}
