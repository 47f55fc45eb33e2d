/*
 * Measures the current part or a chosen solid through PDI and the interop layer. It stores length,
 * width, height, diameter and bore sizes in millimetres, rounded to five places. GetCurrentPart
 * creates the object, reads the active environment and CPL matrix, then fills BoundingBox and
 * BoundingCylinder and derives the sizes from them. Static helpers report whether the part's file
 * exists on disk and return its name without the extension.
 */
using System;
using ValriRix;
using PDINet;


namespace MidaTra.Obtavex
{
    public class WMTPart
    {
        public PDINet.DisciplineEnvironment Environment
        {
            get
            {
                // The environment is read from PDI on every get, and the short code is cast
                // straight to the enum.
                short environment;
                PDI.Get_Part_Info(Part_Information.PART_ENV, out environment);
                return (PDINet.DisciplineEnvironment)environment;
            }
        }

        public double Length {get;set;}
        public double Diameter {get;set;}
        public double InternalHoleDiameter {get;set;}
        public double Width {get;set;}
        public double Height {get;set;}

        public BoundingBox BoundingBox {get;set;}

        public BoundingCylinder BoundingCylinder {get;set;}

        public int MeasuredSolid {get;set;}

        public matrix CurrentMatrix
        {
            get
            {
                double CPL = 0.0;
                // The return value, not the ref argument, is the CPL number that selects the
                // matrix.
                int intCurrentMatrix = PDI.Get_CPL_Info(ref CPL);
                return PDIUtils.GetCPLMatrix(intCurrentMatrix);
            }
        }
        public WMTPart(int solidToMeasure = 0)
        {
            this.Length = 0;
            this.Diameter = 0;
            this.InternalHoleDiameter = 0;
            this.Width = 0;
            this.Height = 0;
            this.BoundingBox = new BoundingBox();
            this.BoundingCylinder = new BoundingCylinder();
            this.MeasuredSolid = solidToMeasure;
        }

        public static bool CurrentPartIsSaved()
        {
            string fullpath = "";
            PDI.Get_Part_Info(Part_Information.PART_NAME, out fullpath);
            // A part counts as saved only when PDI returns a non-empty name and that file exists.
            return (!string.IsNullOrEmpty(fullpath) && System.IO.File.Exists(fullpath));
        }

        public static string GetNameCurrentPart()
        {
            if(WMTPart.CurrentPartIsSaved())
            {
                string fullpath = "";
                PDI.Get_Part_Info(Part_Information.PART_NAME, out fullpath);
                var file = new System.IO.FileInfo(fullpath);
                // Strips the extension from the file name: part.prt gives part.
                return file.Name.Replace(file.Extension, "");
            }
            return "";
        }

        public static WMTPart GetCurrentPart(int solidNumber = 0)
        {
            var workPart = new WMTPart(solidNumber);
            // A solid number of zero or less skips measuring and leaves every size at 0.
            if(solidNumber > 0)
            {
                var cpl = workPart.CurrentMatrix;
                if (workPart.Environment == DisciplineEnvironment.TURN)
                {
                    workPart.BoundingBox.GetEntityBoundingBox(solidNumber, cpl, true);
                    // With turn set, the cylinder diameter becomes twice the box's Max.x.
                    workPart.BoundingCylinder.GetEntityBoundingCylinder(solidNumber, true, true);
                    // The minimum bore radius is doubled into a diameter before it is converted to
                    // millimetres.
                    workPart.InternalHoleDiameter = Math.Round(PDIUtils.GetValueInMillimetres(IntfaceInterop.GetTurnMinimumBoreRadius(solidNumber) * 2),5);
                    workPart.Diameter = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(workPart.BoundingCylinder.Diameter)), 5);
                    workPart.Length = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(workPart.BoundingCylinder.Length)), 5);
                }
                else
                {
                    workPart.BoundingBox.GetEntityBoundingBox(solidNumber, cpl, false);
                    workPart.BoundingCylinder.GetEntityBoundingCylinder(solidNumber, true, false);
                    // Length, width and height are the X, Y and Z spans of the box: Min.x 0 and
                    // Max.x 50 give a length of 50 before conversion.
                    workPart.Length = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(Math.Abs(workPart.BoundingBox.Max.x - workPart.BoundingBox.Min.x))), 5);
                    workPart.Width = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(Math.Abs(workPart.BoundingBox.Max.y - workPart.BoundingBox.Min.y))), 5);
                    workPart.Height = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(Math.Abs(workPart.BoundingBox.Max.z - workPart.BoundingBox.Min.z))), 5);
                    workPart.Diameter = Math.Round(Math.Abs(PDIUtils.GetValueInMillimetres(workPart.BoundingCylinder.Diameter)), 5);
                }
            }
            return workPart;
        }
    }
}
