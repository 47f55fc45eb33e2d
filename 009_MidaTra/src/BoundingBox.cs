/*
 * Holds an axis-aligned box as a Min and a Max corner and reports its extent along x, y and z as
 * Length, Width and Height. A box is filled in one of three ways: directly from two points, from a
 * PDI entity measured under a transform matrix, or by merging many boxes axis by axis in
 * MinAndMaxFromList. Corners start inverted at +infinity and -infinity so that any real coordinate
 * replaces them, and the size getters report 0 while a coordinate on their axis is still infinite
 * or NaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PDINet;
using ValriRix;
using System.ComponentModel;

namespace MidaTra
{
    public class BoundingBox : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged( this, new PropertyChangedEventArgs( property ) );
            }
        }

        private point _Min;
        /// <summary>
        /// Setting a corner also announces Length, Width and Height because each of those getters
        /// reads both corners; writes made straight to _Min or _Max inside this class raise
        /// nothing.
        /// </summary>
        public point Min
        {
            get { return _Min; }
            set 
            {
                _Min = value;
                RaisePropertyChanged( "Min" );
                RaisePropertyChanged( "Length" );
                RaisePropertyChanged( "Width" );
                RaisePropertyChanged( "Height" );
            }
        }

        private point _Max;
        public point Max
        {
            get { return _Max; }
            set 
            { 
                _Max = value;
                RaisePropertyChanged( "Max" );
                RaisePropertyChanged( "Length" );
                RaisePropertyChanged( "Width" );
                RaisePropertyChanged( "Height" );
            }
        }

        public double Length
        {
            get 
            {
                // An unset axis still holds the infinities from ResetFields, so without this check
                // Length would come out infinite or NaN. With Min.x = 2 and Max.x = 7 it returns
                // 5, and with Min.x still at +infinity it returns 0.
                double[] values = new double[] { this.Max.x, this.Min.x };
                if( values.Where( number =>
                    double.IsNaN( number ) || double.IsInfinity( number ) ).Count() > 0 )
                    return 0;
                return Math.Abs( this.Max.x - this.Min.x ); 
            }
        }

        public double Width
        {
            get 
            {
                double[] values = new double[] { this.Max.y, this.Min.y };
                if( values.Where( number =>
                    double.IsNaN( number ) || double.IsInfinity( number ) ).Count() > 0 )
                    return 0;
                return Math.Abs( this.Max.y - this.Min.y ); 
            }
        }

        public double Height
        {
            get
            {
                double[] values = new double[] { this.Max.z, this.Min.z };
                if( values.Where( number =>
                    double.IsNaN( number ) || double.IsInfinity( number ) ).Count() > 0 )
                    return 0;
                return Math.Abs( this.Max.z - this.Min.z );
            }
        }

        public BoundingBox()
        {
            ResetFields();
        }

        /// <summary>
        /// Stores the corners without raising change notifications.
        /// </summary>
        public BoundingBox(point Min, point Max)
        {
            _Min = Min;
            _Max = Max;
        }

        /// <summary>
        /// Measures the entity through a matrix prepared by PDI.Clr_Matrix, with turn passed on
        /// unchanged.
        /// </summary>
        public BoundingBox(int nEntity, bool turn = false)
        {
            matrix mat;
            PDI.Clr_Matrix( out mat );
            GetEntityBoundingBox( nEntity, mat, turn );
        }

        public BoundingBox(int nEntity, matrix mat, bool turn = false)
        {
            GetEntityBoundingBox( nEntity, mat, turn );
        }

        private void ResetFields()
        {
            // An inverted box loses every min/max comparison to a real coordinate, and the size
            // getters read 0 until real values arrive.
            _Min.x = _Min.y = _Min.z = double.PositiveInfinity;
            _Max.x = _Max.y = _Max.z = double.NegativeInfinity;
        }

        public void GetEntityBoundingBox( int nEntity, matrix mat, bool turn = false )
        {
            ResetFields();

            ehead header;
            PDI.Get_Header( nEntity, out header );
            // Entities whose header type is 161 go through IntfaceInterop.GetBuilderBoundingBox,
            // which receives the matrix and turn flag itself and takes _Max before _Min in its
            // argument list. Every other entity is measured by PDI.Measure_Entity, and its two
            // corners are then transformed by mat here.
            if( header.etype == 161 )
            {
                IntfaceInterop.GetBuilderBoundingBox(
                               nEntity,
                               out _Max,
                               out _Min,
                               false,
                               ref mat,
                               turn
                               );
            }
            else
            {
                // The corners are written straight to the fields, so no PropertyChanged is raised
                // for them.
                PDI.Measure_Entity( nEntity, out this._Min, out this._Max );
                PDI.Transform( ref this._Min, mat );
                PDI.Transform( ref this._Max, mat );
            }
        }

        public static BoundingBox MinAndMaxFromList( List<BoundingBox> list )
        {
            //Generate the box with the Min and Max points for all the boxes
            point Min;
            point Max;

            Min.x = Min.y = Min.z = double.PositiveInfinity;
            Max.x = Max.y = Max.z = double.NegativeInfinity;

            // Each axis is merged on its own, so the resulting Min can combine coordinates from
            // different boxes. An empty list leaves the inverted infinite corners, which the size
            // getters turn into 0.
            foreach( BoundingBox box in list )
            {
                if( Min.x > box.Min.x )
                    Min.x = box.Min.x;
                if( Min.y > box.Min.y )
                    Min.y = box.Min.y;
                if( Min.z > box.Min.z )
                    Min.z = box.Min.z;

                if( Max.x < box.Max.x )
                    Max.x = box.Max.x;
                if( Max.y < box.Max.y )
                    Max.y = box.Max.y;
                if( Max.z < box.Max.z )
                    Max.z = box.Max.z;
            }

            // Built through the property setters, which raise notifications on a box that has no
            // subscribers yet.
            return new BoundingBox { Min = Min, Max = Max };
        }

        /// <summary>
        /// Wraps the params array in a list so boxes can be passed inline; merging follows
        /// MinAndMaxFromList exactly.
        /// </summary>
        public static BoundingBox GetBoxFromMinMaxPoints( params BoundingBox[] Boxes )
        {
            return MinAndMaxFromList( new List<BoundingBox>( Boxes ) );
        }

        public override string ToString()
        {
            return "Length: " + this.Length + ", " +
                   "Width: " + this.Width + ", " +
                   "Height: " + this.Height;
        }
    }
}
