#region Using directives
using System;
using System.Drawing;
using System.Collections;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using System.Drawing.Drawing2D;
#endregion Using directives

namespace Infragistics.UltraChart.Core
{
    /// <summary>
    /// Summary description for SceneGraph.
    /// </summary>
    public class SceneGraph : System.Collections.CollectionBase, IDisposable, IProvidePrimitives
    {
        #region Indexer

        /// <summary>
        /// Typed view over the underlying list; the getter casts, so an element that is not a
        /// Primitive throws InvalidCastException here.
        /// </summary>
        public Primitive this[int index]
        {
            get
            {
                return (Primitive)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        #endregion Indexer

        #region Dispose Methods

        /// <summary>
        /// Disposing only empties the list; the primitives themselves are not disposed, so anything
        /// they hold stays with whoever else references them.
        /// </summary>
        public void Dispose()
        {
            Clear();
        }


        #endregion Dispose Methods

        #region Standard IList Overloads

        public int Add(Primitive value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// Null entries are skipped rather than stored, so the scene graph never gains a null
        /// through this method, though Add and Insert still accept one.
        /// </summary>
        public void AddRange(Primitive[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] != null)
                    List.Add(values[i]);
            }
        }

        public int IndexOf(Primitive value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, Primitive value)
        {
            List.Insert(index, value);
        }

        public void Remove(Primitive value)
        {
            List.Remove(value);
        }

        public bool Contains(Primitive value)
        {
            return List.Contains(value);
        }

        #endregion Standard IList Overloads

        #region IPrimitiveList Members

        /// <summary>
        /// Inserts <paramref name="primitivesToInsert"/> at the point at which <paramref name="beforePrimitive"/> would
        /// be rendered.
        /// </summary>
        /// <param name="primitivesToInsert">Primitives to insert</param>
        /// <param name="beforePrimitive">Primitive before which to insert <paramref name="primitivesToInsert"/></param>
        public virtual void InsertBefore(Primitive[] primitivesToInsert, Primitive beforePrimitive)
        {
            // Each primitive is inserted in front of beforePrimitive in turn, so the inserted set
            // keeps its own order: inserting A then B before X gives A, B, X.
            foreach (Primitive primitive in primitivesToInsert)
            {
                InsertBefore(primitive, beforePrimitive);
            }
        }


        /// <summary>
        /// Inserts <paramref name="primitiveToInsert"/> at the point at which <paramref name="beforePrimitive"/> would
        /// be rendered.
        /// </summary>
        /// <param name="primitiveToInsert">Primitive to insert</param>
        /// <param name="beforePrimitive">Primitive to insert before</param>
        public virtual void InsertBefore(Primitive primitiveToInsert, Primitive beforePrimitive)
        {
            // If beforePrimitive is not in the list, IndexOf returns -1 and Insert then throws
            // ArgumentOutOfRangeException, so callers must pass a primitive already present.
            int curPosition = IndexOf(beforePrimitive);
            Insert(curPosition, primitiveToInsert);
        }

        /// <summary>
        /// Gets a reference to the primitive that represents the visual indicator for a data point, if any.
        /// </summary>
        /// <param name="row">Index of data point's row (i.e. series)</param>
        /// <param name="column">Index of data point's column</param>
        /// <returns></returns>
        public Primitive GetPrimitiveFromRowColumn(int row, int column)
        {
            return RecursePrimitivesRowColumn(this, row, column);
        }

        /// <summary>
        /// Gets a reference to the primitive of the specified type that represents the visual indicator for a data point, if any.
        /// </summary>
        /// <param name="row">Index of data point's row (i.e. series)</param>
        /// <param name="column">Index of data point's column</param>
        /// <param name="primitiveType">Type of requested primitive</param>
        /// <returns></returns>
        public Primitive GetPrimitiveFromRowColumn(int row, int column, Type primitiveType)
        {
            // Only negative indices are rejected; an index beyond the data simply finds no
            // primitive and yields null. The message reports the first offending value, row before
            // column.
            if (row < 0 || column < 0)
                throw new ArgumentException(string.Format(SR.GetString("SR_1029"),
                    row < 0 ? row : column,
                    row < 0 ? "row" : "column"));

            Primitive primitive = this.RecursePrimitivesRowColumn(this, row, column);

            // A match of the wrong type gives null rather than continuing the search, so a later
            // primitive of the right type at the same row and column is never found.
            if (primitive != null && primitiveType != null)
            {
                if (primitiveType.IsAssignableFrom(primitive.GetType()))
                {
                    return primitive;
                }
                else
                {
                    return null;
                }
            }

            return primitive;
        }

        /// <summary>
        /// Depth first, children before the parent: a hit-testable child carrying the same row and
        /// column wins over its container. Only primitives with the HitTest capability count.
        /// </summary>
        private Primitive RecursePrimitivesRowColumn(IList primitives, int row, int column)
        {
            for (int index = 0; index < primitives.Count; index++)
            {
                Primitive primitive = primitives[index] as Primitive;
                if (primitive != null)
                {
                    if (primitive.GetPrimitives() != null)
                    {
                        Primitive matchingPrim = RecursePrimitivesRowColumn(primitive.GetPrimitives(), row, column);
                        if (matchingPrim != null)
                            return matchingPrim;
                    }
                    if ((PCaps.HitTest & primitive.Caps) != 0 && primitive.Row == row && primitive.Column == column)
                    {
                        return primitive;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a reference to the primitive that most closely matches the specified point.
        /// Used mainly to determine a tooltip or link for a data point.
        /// </summary>
        /// <param name="point">Point used in hit test</param>
        /// <returns></returns>
        public Primitive GetPrimitiveFromPoint(Point point)
        {
            return RecursePrimitivesHitTest(this, point);
        }

        /// <summary>
        /// Two passes. The first checks only this level, front to back, for primitives whose Caps
        /// value exceeds 1023, and returns the first whose shape contains the point.
        /// </summary>
        private Primitive RecursePrimitivesHitTest(IList primitives, Point point)
        {
            for (int i = 0; i < primitives.Count; i++)
            {
                // The numeric comparison relies on the Caps flag values; any flag at or above 1024
                // makes the primitive a first-pass candidate.
                if (primitives[i] != null && ((int)(((Primitive)primitives[i]).Caps)) > 1023)
                {
                    Primitive prim = (Primitive)primitives[i];
                    if (prim.HitTest(point))
                    {
                        return (Primitive)primitives[i];
                    }
                }
            }

            // Check to see if there are primitives that are of Caps.Hit or something higher.
            // If there is, go into the subprimitives of those primitives to see if there are better refining hits.
            for (int i = primitives.Count - 1; i > -1; i--)
            {
                if (primitives[i] != null)
                {
                    if (((Primitive)primitives[i]).GetPrimitives() != null)
                    {
                        Primitive matchingPrim = RecursePrimitivesHitTest(((Primitive)primitives[i]).GetPrimitives(), point);
                        if (matchingPrim != null)
                            return matchingPrim;
                    }

                    if (((Primitive)primitives[i]).HitTest(point) && ((PCaps.HitTest & ((Primitive)primitives[i]).Caps) != 0))
                        return (Primitive)primitives[i];
                }
            }



            return null;
        }

        /// <summary>
        /// Draws a series of primitives onto a copy of the image rotated around a specified
        /// point, then merges the new image with the existing one.
        /// This insures that no primitive clipping outside of the chart canvas is drawn.
        /// </summary>
        /// <param name="rotationAngle"></param>
        /// <param name="renderPoint"></param>
        /// <param name="primitive"></param>
        internal void AddRotatedPrimitive(int rotationAngle, Point renderPoint, Primitive primitive)
        {
            AddRotatedPrimitives(rotationAngle, renderPoint, new Primitive[] { primitive });
        }

        /// <summary>
        /// Draws a series of primitives onto a copy of the image rotated around a specified
        /// point, then merges the new image with the existing one.
        /// This insures that no primitive clipping outside of the chart canvas is drawn.
        /// </summary>
        /// <param name="rotationAngle"></param>
        /// <param name="renderPoint"></param>
        /// <param name="primitives"></param>
        internal void AddRotatedPrimitives(int rotationAngle, Point renderPoint, Primitive[] primitives)
        {
            // The rotation is expressed as a GraphicsContext entry placed before the primitives,
            // so it applies to everything drawn after it until the reset entry.
            GraphicsContext context = new GraphicsContext();
            context.Transform = new Matrix();
            context.Transform.RotateAt(rotationAngle, renderPoint, MatrixOrder.Append);
            Add(context);
            foreach (Primitive primitive in primitives)
            {
                this.Add(primitive);
            }
            // A second context resets the transform so primitives added later are not rotated;
            // dropping it would leave the rotation active for the rest of the scene.
            context = new GraphicsContext();
            context.ResetTransform = true;
            Add(context);
        }

        
        #endregion IPrimitiveList Members


        #region Array copying

        #region CopyTo

        /// <summary>
        /// Explicitly copies all items from <see cref="SceneGraph"/> to <paramref name="array"/>.
        /// </summary>
        /// <param name="array">Array to copy to.</param>
        public void CopyTo(Array array)
        {
            this.List.CopyTo(array, 0);
        }

        /// <summary>
        /// Explicitly copies all items from <see cref="SceneGraph"/> to <paramref name="array"/>.
        /// </summary>
        /// <param name="array">Array to copy to.</param>
        /// <param name="index">Index at which to start copying</param>
        public void CopyTo(Array array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Returns a new array of the given type copies all items from <see cref="SceneGraph"/>.
        /// </summary>
        public Array ToArray(Type type)
        {
            // Throws if an element cannot be stored in the requested type, for example when a
            // GraphicsContext entry is present and type is a narrower primitive type.
            Array array = System.Array.CreateInstance(type, Count);

            CopyTo(array);
            return array;
        }
        #endregion // CopyTo

        #endregion // Array copying
    }
}
