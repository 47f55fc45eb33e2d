/*
 * Holds a min/max box with a derived length and diameter, measured through IntfaceInterop for
 * either one entity or the whole model.
 */
using System;
using ValriRix;
using PDINet;

namespace MidaTra
{
    public class BoundingCylinder
    {
        private point _Min;
        public point Min
        {
            get { return _Min; }
            set { _Min = value; }
        }
        private point _Max;
        public point Max
        {
            get { return _Max; }
            set { _Max = value; }
        }
        public double Diameter {get;set;}
        public double Length {get;set;}

        public BoundingCylinder(){}

        /// <summary>
        /// Passes solidBody as false, so the check below sends this constructor to the whole-model
        /// queries.
        /// </summary>
        public BoundingCylinder(int nEntity)
        {
            this.GetEntityBoundingCylinder(nEntity, false);
        }

        public void GetEntityBoundingCylinder(int nEntity, bool solidBody, bool turn = false)
        {
            point center;
            double dia;
            matrix Matrix = new matrix();


            // The per-entity queries run only when the entity number is positive and solidBody is
            // true; otherwise the whole model is measured.
            if (nEntity > 0 && solidBody != false)
            {
                IntfaceInterop.GetBuilderBoundingBox(nEntity, out _Max, out _Min, true, ref Matrix, turn);
                IntfaceInterop.GetBuilderBoundingCircle(nEntity, out center, out dia, true, ref Matrix, true);
            }
            else
            {
                IntfaceInterop.GetModelBoundingBox(out _Max, out _Min, ref Matrix, turn);
                IntfaceInterop.GetModelBoundingCircle(out center, out dia, true, ref Matrix);
            }
            // Length is the Z extent: Min.z -5 and Max.z 15 give 20.
            this.Length =  Math.Abs(Max.z - Min.z);
            // In turn mode the diameter is twice Max.x, so Max.x 12 gives 24; otherwise it is
            // twice the dia value from the circle query.
            this.Diameter = (2 * (turn ? Max.x : dia));
            
        }
    }
}
