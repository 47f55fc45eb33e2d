using System.Collections.Generic;
using System.Linq;
using ValriRix;
using PDINet;
using System.Windows;

namespace MidaTra.Obtavex
{
    /// <summary>
    /// One machining sequence of the open CAM document, with its toolpath instructions grouped by
    /// turret.
    /// </summary>
    public class MachiningSequence
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ToolkitName { get; set; }
        public int InitialCPL { get; set; }

        /// <summary>
        /// Devuelve si el sequence tiene un turret determinado.
        /// </summary>
        /// <param name="turret">El turret el cual buscar en el sequence.</param>
        /// <returns>True sí y solo sí el turret solicitado existe en el sequence.</returns>
        public bool HasTurret(Turret turret)
        {
            //conteo de equipos.
            int turretCount = 0;
            // Counts the machine's turrets through PDI, not data of this instance. The loop ends
            // when MC_Get_Turret reports no turret at index i.
            int receptacleCount = 0;
            {
                turret_info turretInfo;
                for (short i = 0; PDI.MC_Get_Turret(i, out turretInfo); i++)
                {
                    if (turretInfo.tur_type == ((int)Turret.Turret1)) { turretCount++; }
                    if (turretInfo.tur_type == ((int)Turret.Receptacle1)) { receptacleCount++; }
                }
            }
            
            //como existen solo 2 turrets de cada tipo, es mejor hacer un "switch"
            switch (turret)
            {
                // First is always available. The second turret or receptacle needs at least two of
                // that type.
                case Turret.First: return true;
                case Turret.Turret1: return turretCount > 0;
                case Turret.Receptacle1: return receptacleCount > 0;
                case Turret.Turret2: return turretCount > 1;
                case Turret.Receptacle2: return receptacleCount > 1;
            }
            return false;
        }

        public SequenceInstruction[] Instructions { get; set; }

        /// <summary>
        /// An id above the sequence count returns early and leaves ID 0, the texts null and
        /// Instructions null. An id equal to the count is accepted.
        /// </summary>
        public MachiningSequence(short id)
        {

            //el conteo de secuencias es el indice mas alto que se puede pedir de la información
            short sequenceCount;
            PDI.MC_Get_Sequence_Info(SequenceInformation.NUM, 0, out sequenceCount);
            if (id > sequenceCount)
            {
                return;
            }

            //si llegamos hasta aqui, el id está en un rango valido
            ID = id;
            string tmp;

            //cargamos los atributos de la secuencia.
            PDI.MC_Get_Sequence_Info(SequenceInformation.JOB_NAME, id, out tmp);
            Name = tmp;
            PDI.MC_Get_Sequence_Info(SequenceInformation.DESC, id, out tmp);
            Description = tmp;
            PDI.MC_Get_Sequence_Info(SequenceInformation.TOOLKIT_NAME, id, out tmp);
            ToolkitName = tmp;

            RefreshInstructions();
           }

        /// <summary>
        /// se obtiene si hay secuencias existentes
        /// </summary>
        /// <returns>
        /// Si existen mas de 0 secuencias
        /// </returns>
        public static bool HasSequence()
        {
            short sequenceCount;
            PDI.MC_Get_Sequence_Info(SequenceInformation.NUM, 0, out sequenceCount);
            return sequenceCount > 0;
        }
        /// <summary>
        /// se obtiene si hay secuencia activas
        /// </summary>
        /// <returns>
        /// Si la secuencia actual existe y no está en ejecución
        /// </returns>
        public static bool HasActiveSequence()
        {
            if (!HasSequence())
            {
                return false;
            }

            short current;
            // A failed read of the current sequence counts as no active sequence.
            if (!PDI.MC_Get_Sequence_Info(SequenceInformation.CUR, 0, out current))
            {
                return false;
            }

            short istate = 0;
            PDI.MC_Get_Sequence_Info(SequenceInformation.IS_RUNNING, current, out istate);

            // Only a running state of exactly 1 blocks. Any other value counts as active.
            if (istate == 1)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// se obtiene la secuencia actual si no está en ejecución
        /// </summary>
        /// <returns></returns>
        public static MachiningSequence GetActiveSequence()
        {
            // Same checks as HasActiveSequence, but it returns the sequence itself, or null where
            // that returns false.
            short current, count;
            PDI.MC_Get_Sequence_Info(SequenceInformation.NUM, 0, out count);
            if (count == 0 || !PDI.MC_Get_Sequence_Info(SequenceInformation.CUR, 0, out current))
            {
                return null;
            }

            short ret = 0;
            PDI.MC_Get_Sequence_Info(SequenceInformation.IS_RUNNING, current, out ret);

            if (ret == 1)
            {
                return null;
            }

            return new MachiningSequence(current);

        }
        public void SetMatingZLevel(double zLevel)
        {
            // The command must be initialised and its modifiers cleared before modifier 205 is
            // set, and executed last.
            int modsId = PDI.Init_PAMS_Command_SW(0, 0x10, 0x3E);
            PDI.Clear_PAMS_Mods(modsId);
            // The level is sent as text built with the current culture, so its decimal separator
            // follows that culture.
            PDI.Set_Mod_Def_Value(modsId, 205, zLevel.ToString(), true);
            PDI.Execute_PAMS_Command(modsId);
        }

        public static double CalculateMatingPositionLevel(matrix mat)
        {

            List<BoundingBox> bases = new List<BoundingBox>();

            Dictionary<Entities, int> elementos = new Dictionary<Entities, int>()
            {
                { Entities.BASE , (int)BasesSubTypes.Machining },
                { Entities.TOP, (int)TopSubTypes.Unspecified },
            };

            //El calculo de las coordenadas en -Z de TODOS los mecanizados (BaseMecanizado)
            foreach (int entity in PDIUtils.GetEntitiesByType(elementos))
            {
                bases.Add(new BoundingBox(entity, mat, false));
            }

            var centralBoundingBox = BoundingBox.MinAndMaxFromList(bases);
            return 0;
        }

        /// <summary>
        /// Rebuilds InitialCPL and Instructions from scratch on every call.
        /// </summary>
        public void RefreshInstructions()
        {
            //para guardar CPL inicial del mecanizado
            InitialCPL = 0;
            List<SequenceInstruction> toolpaths = new List<SequenceInstruction>();
            turret_info turret;

            //para saber que turret usar
            int ReadyTurretCount = 0;
            int ReadyReceptacleCount = 0;

            //ciclo de lectura de turrets.
            for (short i = 0; PDI.MC_Get_Turret(i, out turret); i++)
            {
                //los turrets vienen en orden, por lo que el primero tendrá el menor cpl.
                if (InitialCPL == 0)
                {
                    // Takes the first non-zero initial_cpl. If the first turret reports 0, a later
                    // turret's value is used.
                    InitialCPL = turret.initial_cpl;
                }
                //repartición de cabezas según el tipo
                Turret tur = (Turret)((turret.tur_type == ((int)Turret.Turret1))
                    ? ReadyTurretCount * 2
                    : ReadyReceptacleCount * 2 + 1);

                //aumento segun el tipo recibido
                if (turret.tur_type == ((int)Turret.Turret1))
                {
                    ReadyTurretCount++;
                }
                if (turret.tur_type == ((int)Turret.Receptacle1))
                {
                    ReadyReceptacleCount++;
                }

                //ciclo de lectura de toolpaths por trayectorias
                ehead programHead;
                // Walks the turret's toolpaths as a linked list through toolpath.next. A value of
                // 0 or less ends the list.
                for (int tpHead = turret.begin; tpHead > 0; )
                {
                    PDI.Get_Header(tpHead, out programHead);
                    tool_path toolpath;
                    PDI.MC_Get_Toolpath(programHead, out toolpath);
                    toolpaths.Add(new SequenceInstruction(tpHead, (short)this.ID, tur, toolpath));
                    //siguiente trayectoria
                    tpHead = toolpath.next;
                }
            }
            this.Instructions = toolpaths.ToArray();
        }
    }

}
