/*
 * Reads the faces of the selected solid through PDI, keeps roughly one FaceDefinition per distinct
 * normal, then classifies the part into a Discipline. ReadFaces is the entry point. It clears the
 * shared list, gets face ids with a count-then-fill pair of Body_Get_Faces calls, records plane,
 * conic and torus faces, and finally calls FindDiscipline. All state is static, so the list and
 * PartDiscipline reflect the most recent ReadFaces call for every caller. PartDiscipline keeps its
 * previous value when no solid is selected or the UI configuration is not mill, wire or turn.
 */
using System;
using System.Collections.Generic;
using PDINet;

namespace DALNETRA
{
    /// <summary>
    ///     Esta classe obtem as informações das faces do componente selecionado pelo usuário. 
    /// </summary>
    public class GetFacesNormal
    {
        //Guarda o valor da descipline já calculado
        private static Discipline _partDiscipline;
        /// <summary>
        /// Shared static list of de-duplicated faces. ReadFaces clears it and FindDiscipline reads
        /// it.
        /// </summary>
        private static List<FaceDefinition> lstFacesDefinitions = new List<FaceDefinition>();

        /// <summary>
        ///     Valor da discipline corrente.
        /// </summary>
        public static Discipline PartDiscipline
        {
            get { return _partDiscipline; }
        }

        public enum Discipline
        {
            TURN2X = 1,
            TURNCY = 2,
            TURNCYB = 3,
            MILLING = 4,
            WIRE = 5,
            // The names the info pages use for the values above; NCEditor has no face rule.
            Turn2X = TURN2X,
            Turn2Cy = TURNCY,
            Turn2CyB = TURNCYB,
            Milling = MILLING,
            Wire = WIRE,
            NCEditor = 6
        }

        public struct FaceDefinition
        {
            public int KIID { get; set; }
            public point Origin { get; set; }
            public point Normal { get; set; }
            public bool IsPlanar { get; set; }
        }

        public static void ReadFaces()
        {
            lstFacesDefinitions.Clear();

            // A value of zero or less means no solid is selected. The method returns with the list
            // already cleared, so PartDiscipline is not recomputed.
            var solidEntity = Methods.GetSelectedSolidNumber();
            if (solidEntity <= 0) return;

            // The first call, with null, returns the face count. The second call fills an array
            // sized from that count.
            var nfaces = PDI.Body_Get_Faces(solidEntity, null);
            var faces = new int[nfaces];

            PDI.Body_Get_Faces(solidEntity, faces);
            foreach (var f in faces)
            {            
                GetFaceDefinition(solidEntity, f);
            }

            FindDiscipline();
        }

        /// <summary>
        /// Returns true for UNKNOWN and SURFACE geometry and false otherwise; ReadFaces ignores the
        /// result. For conic and torus faces, the second point PDI returns is what gets stored as
        /// Normal, and the face is marked non-planar.
        /// </summary>
        private static bool GetFaceDefinition(int brepEnt, int KIID)
        {
            var gtype = PDI.Get_Geometry_Type(brepEnt, KIID);
            point origin, normal;

            switch ((Geometry)gtype)
            {
                case Geometry.UNKNOWN:
                    return true;
                case Geometry.SURFACE:
                    return true;
                case Geometry.PLANE:
                    PDI.Get_Geometry_Plane(brepEnt, KIID, out origin, out normal);
                    SaveFaceDefinition(origin, normal, true, KIID);
                    return false;
                case Geometry.CONIC:
                    double conicA, conicB;
                  
                    PDI.Get_Geometry_Conic(brepEnt, KIID, out origin, out normal, out conicA, out conicB);
                    SaveFaceDefinition(origin, normal, false, KIID);
                    return false;
                case Geometry.TORUS:
                    double minAngle, maxAngle;
                    PDI.Get_Geometry_Torus(brepEnt, KIID, out origin, out normal, out minAngle, out maxAngle);
                    SaveFaceDefinition(origin, normal, false, KIID);
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// A face whose normal nearly matches an already stored face is dropped. The exception is
        /// when the stored face is non-planar, the normal's x is 0 or ±1, and the new origin lies
        /// off the X axis with a different y or z. Example: cylinders on axis (1,0,0) at origins
        /// (0,5,0) and (0,-5,0) are both kept, but (10,5,0) after (0,5,0) is dropped because the X
        /// offset is ignored.
        /// </summary>
        private static void SaveFaceDefinition(point p, point n, bool isPlanar, int KIID)
        {
            foreach (var f in lstFacesDefinitions)
            {
                if (Methods.nearly(f.Normal.x, n.x) && Methods.nearly(f.Normal.y, n.y) && Methods.nearly(f.Normal.z, n.z))
                {
                    if (!f.IsPlanar)
                    {
                        if (Methods.nearly(n.x, 0) || Methods.nearly(n.x, 1) || Methods.nearly(n.x, -1))
                        {
                            if (!Methods.nearly(p.y, 0) || !Methods.nearly(p.z, 0)) //only diserregard the X offset
                            {
                                if (Methods.nearly(f.Origin.y, p.y) && Methods.nearly(f.Origin.z, p.z)) //diserregards only the X offset
                                   return;
                            }
                            else
                                return;
                        }
                        else
                            return;
                    }
                    else
                        return;
                }
            }

            lstFacesDefinitions.Add(new FaceDefinition
            {
                Normal = n,
                Origin = p,
                KIID = KIID,
                IsPlanar = isPlanar
            });
        }

        private static void FindDiscipline()
        {
            // The mill and wire configurations set the discipline directly, without looking at any
            // faces.
            if (Methods.GetUIConfig() == DisciplineEnvironment.MILL)
            {
                _partDiscipline = Discipline.MILLING;
                return;
            }

            if (Methods.GetUIConfig() == DisciplineEnvironment.WIRE)
            {
                _partDiscipline = Discipline.WIRE;
                return;
            }

            if (Methods.GetUIConfig() == DisciplineEnvironment.TURN)
            {
                var hasObliqueNormal = false;
                var hasCyFace = false;
                foreach (var f in lstFacesDefinitions)
                {
                    var n = f.Normal;

                    // A normal with x near 0 is perpendicular to the turning axis, so the part has
                    // a Cy face.
                    if (Methods.nearly(n.x, 0))
                    {
                        hasCyFace = true;
                        continue;
                    }

                    // A normal along ±X counts as a Cy face only for a non-planar face whose
                    // origin is off the X axis. Planar faces and on-axis primitives leave the part
                    // 2X.
                    if (Methods.nearly(Math.Abs(n.x), 1))
                    {
                        if (!f.IsPlanar) //primitives (cylinders, cones....) are named postcode 2x, but they are actually Cy...
                            if (!Methods.nearly(f.Origin.y, 0) || !Methods.nearly(f.Origin.z, 0)) //if it's in the origin, then it's 2X
                                hasCyFace = true;
                        continue;
                    }

                    // Any other normal is oblique. It decides TURNCYB on its own, so the loop
                    // stops there.
                    hasObliqueNormal = true;
                    break;
                }

                // Priority is oblique, then Cy, then 2X. Example: a plane with normal (1,0,0) plus
                // an on-axis cylinder gives TURN2X. Adding a plane with normal (0,1,0) gives
                // TURNCY. Adding a normal of (0.7,0.7,0) gives TURNCYB.
                if (hasObliqueNormal)
                {
                    _partDiscipline = Discipline.TURNCYB;
                    return;
                }

                if (hasCyFace)
                {
                    _partDiscipline = Discipline.TURNCY;
                    return;
                }

                _partDiscipline = Discipline.TURN2X;
            }

        }

    }
}
