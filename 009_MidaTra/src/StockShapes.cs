/*
 * Defines the plain structs, one per stock shape, that Stock.GetPointerToInteropGraphicsStruct
 * copies into unmanaged memory. Each is filled from a Stock, with its measures converted to
 * millimetres. Each struct starts with the stock type ID as a 16-bit value, followed by just the
 * fields that shape needs. Because structs default to sequential layout, the field order is the
 * memory layout the native side receives.
 */
using System;
using System.Runtime.InteropServices;

namespace MidaTra
{
    public struct CylinderStock
    {
        private Int16 Type;
        double Length;
        double ExternalDiameter;

        public CylinderStock( Stock stock )
        {
            Type = (Int16)stock.Type.ID;
            Length = stock.Length.ValueInMillimetres;
            ExternalDiameter = stock.ExternalDiameter.ValueInMillimetres;
        }
    }

    public struct TubeStock
    {
        private Int16 Type;
        double Length;
        double ExternalDiameter;
        double InternalDiameter;

        public TubeStock( Stock stock )
        {
            Type = (Int16)stock.Type.ID;
            Length = stock.Length.ValueInMillimetres;
            ExternalDiameter = stock.ExternalDiameter.ValueInMillimetres;
            InternalDiameter = stock.InternalDiameter.ValueInMillimetres;
        }
    }

    public struct BoxStock
    {
        private Int16 Type;
        double Length;
        double Width;
        double Height;

        public BoxStock( Stock stock )
        {
            Type = (Int16)stock.Type.ID;
            Length = stock.Length.ValueInMillimetres;
            Width = stock.Width.ValueInMillimetres;
            Height = stock.Height.ValueInMillimetres;
        }
    }

    public struct PolygonStock
    {
        private Int16 Type;
        int nSides;
        double Length;
        double ExternalDiameter;
        double InternalDiameter;
        double SideSize;

        public PolygonStock( Stock stock )
        {
            Type = (Int16)stock.Type.ID;
            // NrSides must have a value; a null count throws here, before anything is marshalled.
            nSides = stock.NrSides.Value;
            Length = stock.Length.ValueInMillimetres;
            ExternalDiameter = stock.ExternalDiameter.ValueInMillimetres;
            InternalDiameter = stock.InternalDiameter.ValueInMillimetres;
            SideSize = stock.SideSize.ValueInMillimetres;
        }
    }

    public struct SolidModelStock
    {
        private Int16 Type;
        /// <summary>
        /// The path is marshalled inline as a fixed buffer of PDI.MAX_PATH characters rather than
        /// as a pointer, which keeps the struct self-contained in the single allocated block.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValTStr, SizeConst = PDINet.PDI.MAX_PATH )]
        public string SolidFile;

        public SolidModelStock( Stock stock )
        {
            Type = (Int16)stock.Type.ID;
            SolidFile = stock.PhysicalModelPath;
        }
    }
}
