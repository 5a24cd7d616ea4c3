using System;
using System.Reflection;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Loads an assembly by name and wraps an instance created from one of its types.
	/// </summary>
	public class ProxyBase : IDisposable
	{
		private Assembly _Assembly = null;

		protected object m_Instance = null;

		private bool _Error = false;
		private string _AssemblyName = null;
		private string _Message = null;

		#region IDisposable Implementation

		/// <summary>
		/// Implement IDisposalbe
		/// </summary>
		public virtual void Dispose()
		{
			// attempt to dispose of the object, if applicable
			//
			IDisposable disposable = this.m_Instance as System.IDisposable;
			if (null != disposable)
				disposable.Dispose();
			
		}

		#endregion // IDisposable Implementation

		#region Constructors

		/// <summary>
		/// Create a proxy with the given instance.
		/// </summary>
		/// <param name="m_Instance">The instance to wrap.</param>
		public ProxyBase( object m_Instance )
		{
			this.m_Instance = m_Instance;
		}
		#endregion

		#region Get Assembly methods
		/// <summary>
		/// Gets a ConstructorInfo object by matching the number of items in the paramterTypes
		/// and the elements of the types in the array.
		/// </summary>
		/// <param name="type">The type passed in.</param>
		/// <param name="parameterTypes">The array of parameters to check against.</param>
		/// <returns>The ConstructorInfo object.</returns>
		private static ConstructorInfo GetConstructorInfo( Type type, Type[] parameterTypes)
		{ 
			{
				if ( parameterTypes == null )
				{
					// A null types array passed to GetConstructor throws, so this branch never
					// finds a constructor.
					return type.GetConstructor( null );
				}
				else
				{
					// just get all the constructors and find the one that matches what we're looking for
					//
					ConstructorInfo[] constructors = type.GetConstructors( );

					if (null != constructors)
					{
						foreach (ConstructorInfo ctor in constructors)
						{
							ParameterInfo[] parameters = ctor.GetParameters();
							if ((null != parameters) && (parameters.Length == parameterTypes.Length))
							{
								// assume true and prove it otherwise.
								bool goodParmCount = true;

								for (int i = 0; i < parameters.Length; i++)
								{
									// A parameter matches if it has the exact requested type or
									// derives from it.
									if (parameters[i].ParameterType != parameterTypes[i] &&
										false == parameters[i].ParameterType.IsSubclassOf(parameterTypes[i]))
									{
										goodParmCount = false;
										break;
									}
								}
								
								// check if the parameters all check out to be the same, if so,
								// this is the one we're looking for
								//
								if (true == goodParmCount)
									return ctor;
							}
						}
					}

					return null;
				}			
			}
		}

		/// <summary>
		/// Create a proxy
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <param name="className"></param>		
		public ProxyBase( string assemblyName, string className )
		{
			this.ProxyBaseInitialization( assemblyName, className, null, null, null );  
		}

		/// <summary>
		/// Create a proxy
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <param name="className"></param>
		/// <param name="staticMethod"></param>
		/// <param name="types"></param>
		/// <param name="parameters"></param>		
		public ProxyBase( string assemblyName, string className, string staticMethod, Type[] types, object[] parameters )
		{
			this.ProxyBaseInitialization( assemblyName, className, staticMethod, types, parameters ); 			
		}

		private void ProxyBaseInitialization( string assemblyName, string className, string staticMethod, Type[] types, object[] parameters )
		{
			try
			{
				// break down of short name to long name in case previous implementation tries to create
				// the instance again after previous implementation -where assembly long name is passed-
				// failed to create the instance
				this._AssemblyName = assemblyName;
			
				//	attempt to create an instance
                this._Assembly = Assembly.LoadWithPartialName(this._AssemblyName);
				// When the full name fails, retry with the text before the first comma, the short
				// assembly name.
				if (null == _Assembly )
				{	
					this._Error = true;
					this._Message = "Unable to load assembly:" + this._AssemblyName;
					int indexOf = this._AssemblyName.IndexOf(',');
					if (indexOf > -1)
					{
						// The error is cleared for the retry; failure is reported later if the
						// retry also returns null.
						this._Error = false;
						this._AssemblyName = this._AssemblyName.Substring(0, indexOf );
						this._Assembly = Assembly.LoadWithPartialName(this._AssemblyName);
					}
				} 
				
				if(null != this._Assembly)
				{					
                    // Throws if the class is missing; the lookup ignores case, and the catch below
                    // records the message.
                    Type type = this._Assembly.GetType( className, true, true );
					if(null != type)
					{
						// Which path runs depends on which of staticMethod, types and parameters
						// are null; mixed combinations create nothing and end in the error below.
						if(staticMethod != null && types != null && parameters != null)
						{
							MethodInfo method = type.GetMethod( staticMethod,BindingFlags.Public|BindingFlags.Static,null,types,null);
							if(null == method)
							{
								this._Error = true;
								this._Message = "Unable to find static function with given parameter types.";
							}
							else
							{
								this.m_Instance = method.Invoke(null, parameters );
							}
						}
						else if(staticMethod != null && types == null && parameters == null)
						{
							MethodInfo method = type.GetMethod( staticMethod,BindingFlags.Public|BindingFlags.Static,null,new Type[0],new ParameterModifier[0] );
							if(null == method)
							{
								this._Error = true;
								this._Message = "Unable to find static function given name:" + staticMethod;
							}
							else
							{
								this.m_Instance = method.Invoke(null, new object[0] );
							}
						}
						else if(staticMethod == null && types != null && parameters != null)
						{
							ConstructorInfo c = null;
							if (types != null)
								c = type.GetConstructor( types );

							if ( null == c )
							{
								this._Error = true;
								this._Message = "Unable to find constructor for given parameter types.";
							}
							else
							{
								this.m_Instance = c.Invoke( parameters );
							}
						}
						else if(staticMethod == null && types == null && parameters == null)
						{
							this.m_Instance = this._Assembly.CreateInstance( className );
						}
					}

					// Also covers a static method or constructor that returned null.
					if ( this.m_Instance == null )
					{
						this._Error = true;
						this._Message = "Unable to create instance of class: " + className;
					}

				}
				else 
				{	
					this._Error = true;
					// Appended to the "Unable to load" text set earlier.
					this._Message += " Attempts to get any other version also failed.";
				}
			} 
			catch( Exception e ) 
			{	
				this._Error = true;
				// Appends to any earlier message; if none was set, the text starts with the
				// exception message.
				this._Message += e.Message;
			}  
		}

		/// <summary>
		/// Get the Assembly used in the proxy
		/// </summary>
		public Assembly Assembly
		{
			get
			{
				return this._Assembly;
			}
		}

		/// <summary>
		/// Gets the instance
		/// </summary>
		public object Instance
		{
			get
			{
				return this.m_Instance;
			}
		}

		/// <summary>
		/// Gets whether there was an error in the creation of the instance
		/// </summary>
		public bool Error
		{
			get
			{
				return this._Error;
			}
		}

		/// <summary>
		/// Gets the AssemblyName, used in the CTOR
		/// </summary>
		public string AssemblyName
		{
			get
			{
				return this._AssemblyName; 
			}
		}

		/// <summary>
		/// Error Message
		/// </summary>
		public string Message
		{
			get
			{
				return this._Message; 
			}
		}

		#endregion
	}
}
