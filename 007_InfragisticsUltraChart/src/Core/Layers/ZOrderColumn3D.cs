/*
 * Orders the 3D paths of a column chart for drawing and builds their fill and outline primitives.
 * Callers add paths with AddPath and then call Sort. Sort sets aside paths that report themselves
 * invisible, orders the rest by depth with a tie-break on ZOrder.Z, and moves the scene-side
 * groups to the head or tail. Get and the primitive builders then read the lists Sort leaves
 * behind, with Center as the reference point. The steps match the bar variant, except that this
 * class passes true as the fill build's fourth argument.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;


namespace Infragistics.UltraChart.Core.Layers
{
	internal class ZOrderColumn3D : ZOrder3D
	{
		#region fields
		/// <summary>
		/// Set by the caller before the fill or outline builds; it is passed to both unchanged.
		/// </summary>
		internal PointF Center;
		#endregion

		/// <summary>
		/// Holds all added paths until Sort runs, then only the visible ones in their final order.
		/// </summary>
		private ArrayList pathPrimitives = new ArrayList();
		/// <summary>
		/// Filled by Sort with paths whose IsVisible fails; only the outline build reads it.
		/// </summary>
		private ArrayList pathPrimitivesInvisible = new ArrayList();
		
		#region Constructor
		internal ZOrderColumn3D()
		{
		}
		#endregion

		#region Methods
		
		internal override void AddPath(Path3D path)
		{
			this.pathPrimitives.Add(path);
		}

		private Path3D GetElement(int index)
		{
			return (Path3D) this.pathPrimitives[index];
		}

		internal GraphicsPath[] Get()
		{
			// Returns the shapes in the list's current order: all added paths before Sort, and the
			// visible sorted ones after.
			GraphicsPath[] array = new GraphicsPath[this.pathPrimitives.Count];
			int index = 0;
			foreach (Path3D primitive in this.pathPrimitives)
			{
				array[index]=primitive.Path;
				index++;
			}
			return array;
		}

		internal void Sort(bool stackedCylinder)
		{
			ArrayList visibleElements = new ArrayList();
	
			PointF topViewLeftBottom;
			// Both the top-view test and VisibleSceneSides run over the full list, before
			// invisible paths are removed.
			bool topView = IsTopView(this.pathPrimitives, out topViewLeftBottom);

			VisibleSceneSides(this.pathPrimitives);
			
			int count = this.pathPrimitives.Count;
			for(int i=0;i<count;i++)
			{
				Path3D path= this.GetElement(i);
				// Paths without Visibles data are always kept.
				if(path.Visibles!=null)
				{
					if(!path.IsVisible())
					{
						this.pathPrimitivesInvisible.Add(path);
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

			this.pathPrimitives=visibleElements;

			// Split the sceen elements which need to be pushed to the front or back.
			ArrayList leftElements = new ArrayList();
			// Each call fills one group list. The left, bottom and back flags decide head or tail
			// placement later on.
			bool placeLeftElementsToFront= SplitSceneElements(this.pathPrimitives, SceneSideElement.Left, leftElements);

			ArrayList bottomElements = new ArrayList();
			bool placeBottomElementsToFront= SplitSceneElements(this.pathPrimitives, SceneSideElement.Bottom, bottomElements);

			ArrayList backElements = new ArrayList();
			bool placeBackElementsToBack = SplitSceneElements(this.pathPrimitives, SceneSideElement.Back, backElements);

			ArrayList gridLine = new ArrayList();
			SplitSceneElements(this.pathPrimitives, SceneSideElement.GridLine, gridLine);


			ArrayList tickMark = new ArrayList();
			SplitSceneElements(this.pathPrimitives, SceneSideElement.TickMark, tickMark);

			ArrayList stripLine = new ArrayList();
			SplitSceneElements(this.pathPrimitives, SceneSideElement.StripLine, stripLine);
            

			{
				count= this.pathPrimitives.Count;
				// Copied into an array for index-based swapping.
				Path3D[] list= new Path3D[count];
				for(int i=0; i<count; i++)
				{
					list[i]= (Path3D) this.pathPrimitives[i];
				}

				if (topView)
				{
					// Exchange sort into ascending order of Z minus the squared XY distance from
					// the corner found by IsTopView. For example, with the corner at (0,0), a path
					// at (2,0) with Z 3 scores -1 and one at (0,0) with Z 3 scores 3, so the first
					// path comes first.
					for (int i=0; i<count; i++)
					{
						for (int k=i+1; k<count; k++)
						{
							Path3D startingPath1= list[i];
							Path3D startingPath2= list[k];
							double distance1= startingPath1.YMainPosition.Z - (Math.Pow(startingPath1.YMainPosition.X-topViewLeftBottom.X, 2) + Math.Pow(startingPath1.YMainPosition.Y-topViewLeftBottom.Y, 2));
							double distance2= startingPath2.YMainPosition.Z - (Math.Pow(startingPath2.YMainPosition.X-topViewLeftBottom.X, 2) + Math.Pow(startingPath2.YMainPosition.Y-topViewLeftBottom.Y, 2));
							if (distance1 > distance2)
							{
								list[i]= startingPath2;
								list[k]= startingPath1;
								continue;
							}
						}
					}
					// This pass touches only exactly equal keys, which the first pass left
					// adjacent, and orders each such run by ascending ZOrder.Z.
					for (int i=0; i<count; i++)
					{
						for (int k=i+1; k<count; k++)
						{
							Path3D startingPath1= list[i];
							Path3D startingPath2= list[k];
							double distance1= startingPath1.YMainPosition.Z - (Math.Pow(startingPath1.YMainPosition.X-topViewLeftBottom.X, 2) + Math.Pow(startingPath1.YMainPosition.Y-topViewLeftBottom.Y, 2));
							double distance2= startingPath2.YMainPosition.Z - (Math.Pow(startingPath2.YMainPosition.X-topViewLeftBottom.X, 2) + Math.Pow(startingPath2.YMainPosition.Y-topViewLeftBottom.Y, 2));
							if (distance1==distance2)
							{
								if(startingPath1.ZOrder.Z > startingPath2.ZOrder.Z)
								{
									list[i]= startingPath2;
									list[k]= startingPath1;
									continue;	
								}
							}
						}
					}
				}
				else
				{
					// Outside top view the key is simply YMainPosition.Z, in ascending order.
					for (int i=0; i<count; i++)
					{
						for (int k=i+1; k<count; k++)
						{
							Path3D startingPath1= list[i];
							Path3D startingPath2= list[k];
							if (startingPath1.YMainPosition.Z > startingPath2.YMainPosition.Z) //overlap test
							{
								list[i]= startingPath2;
								list[k]= startingPath1;
								continue;
							}
						}
					}
			
					if (stackedCylinder)
					{
						// This runs between the primary sort and the tie-break, so the tie-break
						// sees its result.
						this.SetCurveZ(list);
					}

					for (int i=0; i<count; i++)
					{
						for (int k=i+1; k<count; k++)
						{
							Path3D startingPath1= list[i];
							Path3D startingPath2= list[k];
							if (startingPath1.YMainPosition.Z == startingPath2.YMainPosition.Z) //overlap test
							{
								if (startingPath1.ZOrder.Z > startingPath2.ZOrder.Z)
								{
									list[i]= startingPath2;
									list[k]= startingPath1;
									continue;
								}
							}
						}
					}
				}

				this.pathPrimitives.Clear();
				this.pathPrimitives = new ArrayList(list);
			}

			
			// Move the sceen elements to appropriate place.
			foreach (Path3D path in gridLine)
			{
				// Insert(0) reverses each group, and later groups land ahead of earlier ones. If
				// all flags are true, the final head order is back, left, bottom, strip lines,
				// grid lines, then the sorted paths.
				this.pathPrimitives.Insert(0, path);
			}

			foreach (Path3D path in stripLine)
			{
				this.pathPrimitives.Insert(0, path);
			}

			if (placeBottomElementsToFront) 
			{
				foreach (Path3D path in bottomElements)
				{
					this.pathPrimitives.Insert(0, path);
				}
			}
			else
			{
				foreach (Path3D path in bottomElements)
				{
					// With the flag false, the group is appended after the sorted paths without
					// reversal.
					this.pathPrimitives.Add(path);
				}
			}

			if (placeLeftElementsToFront) 
			{
				foreach (Path3D path in leftElements)
				{
					this.pathPrimitives.Insert(0, path);
				}
			}
			else
			{
				foreach (Path3D path in leftElements)
				{
					this.pathPrimitives.Add(path);
				}
			}
			if (placeBackElementsToBack) 
			{
				foreach (Path3D path in backElements)
				{
					this.pathPrimitives.Insert(0, path);
				}
			}
			else
			{
				foreach (Path3D path in backElements)
				{
					this.pathPrimitives.Add(path);
				}
			}
			
			//Add only in case of TickMarks.
			
			foreach (Path3D path in tickMark)
			{
				// Tick marks always end up at the very tail.
				this.pathPrimitives.Add(path);
			}
			
		}

		internal ArrayList GetFillPrimitives(bool light,bool cylinder)
		{
			// Passes true as the fourth argument, where the bar variant passes false.
			return this.GetFillPrimitives(light, this.pathPrimitives, this.Center, true, cylinder);
		}

		internal ArrayList GetOutlinePrimitives()
		{
			// Depends on Sort having filled the invisible list.
			return this.GetOutlinePrimitives(this.pathPrimitivesInvisible, this.pathPrimitives, this.Center);
		}

		#endregion
	}
}
