/*
 * Orders and brushes the paths of a 3D funnel. Paths come in through AddPath, and Sort then runs
 * two steps. It moves paths that carry visibility data and fail IsVisible into the invisible list.
 * It then reorders the rest by YMainPosition.Z or, when both "Top Up" and "Top Down" paths are
 * present, by a PointIndex it assigns. GetFillPrimitives gives the visible paths light-shaded or
 * gradient brushes, and GetOutlinePrimitives gives the invisible ones plainer brushes. Both
 * properties return the live lists, so callers see every change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Core.Layers
{
	internal class ZOrderFunnel3D : ZOrder3D
	{
		#region Fields
		private ArrayList _PathPrimitives= new ArrayList();
		private ArrayList _PathPrimitivesInvisible= new ArrayList();

		#endregion
		#region Properties
		internal ArrayList PathPrimitives
		{
			get
			{
				return this._PathPrimitives;
			}
		}
		internal ArrayList PathPrimitivesInvisible
		{
			get
			{
				return this._PathPrimitivesInvisible;
			}
		}
		#endregion
		#region Constructor/Destructor
		internal ZOrderFunnel3D():base()
		{
			
		}
		#endregion
		#region Methods
		internal override void AddPath(Path3D path)
		{
			this.PathPrimitives.Add(path);
		}

		/// <summary>
		/// Creates a new brush for each visible path, stores it on the path, and returns the same
		/// list. center is subtracted from the first light point's X and Y to form the light
		/// direction for non-MainCurve faces.
		/// </summary>
		internal ArrayList GetFillPrimitives(PointF center)
		{
			Brush brush;
			foreach (Path3D path in this.PathPrimitives)
			{
				if (path.Path != null)
				{
					path.Path.CloseAllFigures();
				}

				switch (path.Name)
				{
					case "MainCurve":
					{
						// This brush is a horizontal gradient across the bounding box between two
						// GradientPosition variants of the fill colour. The blend reaches 80% of
						// its change at 40% of the width. TileFlipX mirrors it beyond the box, and
						// the translation shifts it right by 80% of the width.
						brush= new LinearGradientBrush(path.BoundingRect,
							this.GradientPosition(path.FillColor, false, 0.2f),
							this.GradientPosition(path.FillColor, true, 0.4f), 0f
							);
						((LinearGradientBrush)brush).WrapMode=WrapMode.TileFlipX;
						Blend blend= new Blend(3);
						blend.Factors= new float[] {0.0f, 0.8f, 1f};
						blend.Positions=new float[] {0.0f, 0.4f, 1f};
						((LinearGradientBrush)brush).Blend=blend;
						((LinearGradientBrush)brush).TranslateTransform(path.BoundingRect.Width*0.8f, 0);
					}
						break;
					default:
						Vector3 lightVect= new Vector3(path.Light[0].X - center.X, path.Light[0].Y - center.Y, path.Light[0].Z);
						float angle= FindAngle3D(lightVect, new Vector3(0,0,10));
						// The angle is divided by π before use. For an angle of 0.5π, rad is 0.5,
						// so the true branch gets 0.5-0.1=0.4. For 0.05π, rad is 0.05, so the
						// false branch gets 0.1-0.05=0.05.
						float rad= (float) (angle/Math.PI);
						float min= 0.1f;
						if(rad<min)
						{
							brush= new SolidBrush(GradientPosition(path.FillColor, false, (min - rad)));
						}
						else
						{
							brush= new SolidBrush(GradientPosition(path.FillColor, true, (rad - min)));
						} 
						break;
				}
				// In flash mode each brush colour keeps its RGB but gets alpha 128. Solid brushes
				// are changed directly; for gradients both LinearColors are replaced.
				if (this.Flash)
				{
					if (brush is SolidBrush)
					{
						SolidBrush solidBrush= brush as SolidBrush;
						solidBrush.Color= Color.FromArgb(128, solidBrush.Color);
					}
					else if(brush is LinearGradientBrush)
					{
						LinearGradientBrush linearGradientBrush= brush as LinearGradientBrush;
						Color[] linearColors= new Color[ 2 ];
						linearColors[0]= Color.FromArgb(128, linearGradientBrush.LinearColors[0]);
						linearColors[1]= Color.FromArgb(128, linearGradientBrush.LinearColors[1]);
						linearGradientBrush.LinearColors= linearColors;	
					}

				}

				path.Brush= brush;
			}
			return this.PathPrimitives;
		}

		/// <summary>
		/// Builds brushes for the paths set aside by Sort. MainCurve gets the same gradient without
		/// the custom blend and with 0.5 as the second amount; every other path gets a solid brush
		/// in its plain fill colour.
		/// </summary>
		internal ArrayList GetOutlinePrimitives()
		{
			Brush brush;
			foreach (Path3D path in this.PathPrimitivesInvisible)
			{
				path.Path.CloseAllFigures();

				switch (path.Name)
				{
					case "MainCurve":
					{
						brush= new LinearGradientBrush(path.BoundingRect,
							this.GradientPosition(path.FillColor, false, 0.2f),
							this.GradientPosition(path.FillColor, true, 0.5f), 0f);
						((LinearGradientBrush)brush).WrapMode=WrapMode.TileFlipX;
						((LinearGradientBrush)brush).TranslateTransform(path.BoundingRect.Width*0.8f, 0);
					}
						break;
					default:
						brush= new SolidBrush(path.FillColor);
						break;
				}
				path.Brush= brush;
			}
			return this.PathPrimitivesInvisible;
		}

		internal void Sort()
		{
			ArrayList visibleElements = new ArrayList();
			for (int i=0; i<this.PathPrimitives.Count; i++)
			{
				Path3D path= this.PathPrimitives[i] as Path3D;
				// An entry that is not a Path3D, or has no Visibles data, is kept in the visible
				// list.
				if(path!=null&&path.Visibles!=null)
				{
					if(!path.IsVisible())
					{
						this.PathPrimitivesInvisible.Add(path);
						continue;
					}
					else
					{
						visibleElements.Add(path);
						continue;
					}
				}
				else
				{
					visibleElements.Add(path);
					continue;
				}
			}

			// The list is refilled in place instead of replaced, so references obtained through
			// PathPrimitives stay current.
			this.PathPrimitives.Clear();
			this.PathPrimitives.AddRange(visibleElements.ToArray());

			if(this.PathPrimitives.Count>0)
			{
				bool bFlipping=false;
				bool bDown=false;
				bool bBoth=false;
				int count=this.PathPrimitives.Count;
				string name;
				// Funnel's visibility is from Top to Bottom or vice versa.
				// Get the flipping directions.
				// However, if both are defined, then do not know which one should go first.  
				for(int i=0;i<count;i++)
				{
					name=((Path3D)this.PathPrimitives[i]).Name;
					if(name=="Top Up")
					{
						bFlipping=true;
					}
					else if(name== "Top Down")
					{
						bDown=true;
					}
				}
				// Only the presence of both marker names switches to the PointIndex ordering.
				if(bFlipping)
				{
					if(bDown)
						bBoth=true;
				}

				if(!bBoth)
				{
					// Exchange sort into ascending order of YMainPosition.Z.
					for (int i=0; i<this.PathPrimitives.Count; i++)
					{
						for (int k=i+1; k<this.PathPrimitives.Count; k++)
						{
							if(((Path3D)this.PathPrimitives[i]).YMainPosition.Z > ((Path3D)this.PathPrimitives[k]).YMainPosition.Z)
							{
								Path3D tempPath=(Path3D)this.PathPrimitives[i];
								this.PathPrimitives[i]=this.PathPrimitives[k];
								this.PathPrimitives[k]=tempPath;
							}
						}
					}
				}
				else
				{
					// bUp records which of the two marker names appears first in the list.
					bool bUp= false;
					foreach (Path3D path in this.PathPrimitives)
					{
						if(path.Name== "Top Up"||path.Name=="Top Down")
						{
							bUp=path.Name=="Top Up";
							break;
						}
					}
					// The index counts up until the first path with the opposite marker name, then
					// counts down from there. For example, if bUp is true and the names run A, Top
					// Up, B, Top Down, C, the paths get 1, 2, 3, 1, 0.
					int number=0;
					bool bGo=true;
					for (int i=0; i<this.PathPrimitives.Count; i++)
					{
						if(bUp)
						{
							if(((Path3D)this.PathPrimitives[i]).Name=="Top Down")
							{
								if(bGo)
								{
									bGo=false;
									number--;
								}
							}
						}
						else
						{
							if(((Path3D)this.PathPrimitives[i]).Name=="Top Up")
							{
								if(bGo)
								{
									bGo=false;
									number--;
								}
							}
						}

						if(bGo)
						{
							number++;
						}
						else
						{
							number--;
						}
						((Path3D)this.PathPrimitives[i]).PointIndex=number;
					}


					// Exchange sort by ascending PointIndex. On the example above it yields C, Top
					// Down, A, Top Up, B, so the paths after the switch interleave with the
					// earlier ones.
					for (int i=0; i<this.PathPrimitives.Count; i++)
					{
						for (int k=i+1; k<this.PathPrimitives.Count; k++)
						{
							if(((Path3D)this.PathPrimitives[i]).PointIndex>((Path3D)this.PathPrimitives[k]).PointIndex)
							{
								Path3D tempPath=(Path3D)this.PathPrimitives[i];
								this.PathPrimitives[i]=this.PathPrimitives[k];
								this.PathPrimitives[k]=tempPath;
							}
						}
					}
				}

			}
		}
		#endregion
	}
}
