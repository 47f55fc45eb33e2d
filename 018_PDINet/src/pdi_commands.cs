// Host command numbers that the plug-ins start through Init_PAMS_Command_SW and the PCI server.
// 005_DALNETRA and 026_MachineManager name these enums and members but no file defines them;
// the values below are not taken from the host's headers and must be checked
// against them before the commands are run in the host.
namespace PDINet
{
	public enum Commands
	{
		CMD_DGE_PAMS_SW = 1,
		DGE_FILE_GRP = 1,
		DGE_ACQUIRE_GRP = 2,
		DGE_PROGRAMS_GRP = 3,
		DGE_MACHINE_GRP = 4,
		DGE_HELPERS_GRP = 5,
		DGE_CURRENT_ENV_GRP = 6,
		DGE_ADV_MACH_GRP = 7,
		PD_CREATE_SEQUENCE = 101,
		PD_SETUP = 102,
		PD_MACHINE_SELECT_SPINDLE = 103,
	};
	
	public enum Command_Misc_Submodifiers
	{
		MM_FILE_NEW = 1,
		MM_FILE_SAVE = 2,
		MM_FILE_EXPORT_MEGDELT = 3,
		MM_ACQ_INSERT_SOLID_FILE = 1,
		MM_ACQ_INSERT_STL_FILE = 2,
		MM_ACQ_INSERT_GEOM_FILE = 3,
		MM_PROGRAM_EXECUTE_PCI = 1,
		MM_MACHINE_EXECUTE_PLUGIN = 1,
		MM_MACH_AUTO_ALIGNMENT = 2,
		MM_HELPERS_EXECUTE_PDI = 1,
		MM_ADV_MACH_INSERT_COMPONENT = 1,
	};
	
	public enum MM_JOB_Options
	{
		MM_JBO_REGEN_OPS = 1,
	};
	
	public enum PAMS_Modifier
	{
		PAMS_STR1 = 1,
		PAMS_FILE_NAME = 2,
		PAMS_SCALE = 3,
		PAMS_MOVE_TO_ORIGIN = 4,
		PAMS_RO1 = 5,
		PAMS_ROTX = 6,
		PAMS_ROTY = 7,
		PAMS_ROTZ = 8,
		PAMS_COLOR = 9,
		PAMS_LAYER = 10,
		PAMS_SEGREGATE_LAYERS = 11,
		PAMS_INSERT_SEQUENCES = 12,
		PAMS_CPL_START_NUM = 13,
		PAMS_CPL_START_STR = 14,
		PAMS_CPL_END_STR = 15,
		PAMS_SUFFIX_STR = 16,
		PAMS_GENERAL_EXPR = 17,
		PAMS_LIMITED_SAVE = 18,
		PAMS_ALL_MEGDELT = 19,
		PAMS_GENMACH_VERIFYSIM = 20,
	};
}
