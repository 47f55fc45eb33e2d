namespace DALNETRA
{
	/// <summary>
	/// One host (PAMS) command built from a verb and a noun: its modifiers are set one by one and
	/// the command is then executed, the way the insert and save methods of Methods do it.
	/// </summary>
	public class PDICommand
	{
		/// <summary>
		/// Handle of the command given by the host; 0 or less when it could not be created.
		/// </summary>
		public int IdCommand { get; private set; }

		private bool endCommand;

		/// <param name="clearModifiers">clears the modal values left from an earlier run</param>
		/// <param name="endCommand">closes the command with the execute result, as InsertSolidFile does</param>
		public PDICommand(short verb, short noun, bool clearModifiers = true, bool endCommand = false)
		{
			IdCommand = PDINet.PDI.Init_PAMS_Command_SW(0, verb, noun);
			this.endCommand = endCommand;
			if (clearModifiers && IdCommand > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(IdCommand);
			}
		}

		public void SetModifierValue(short modifier, string value, bool forceIt = true)
		{
			PDINet.PDI.Set_Mod_Def_Value(IdCommand, modifier, value, forceIt);
		}

		/// <summary>
		/// Flags are written as "1" or "0".
		/// </summary>
		public void SetModifierValue(short modifier, bool value)
		{
			SetModifierValue(modifier, value ? "1" : "0");
		}

		/// <summary>
		/// Asks the user for a point in the graphics window; only a picked point is written to the
		/// three coordinate modifiers. The pick's end code is returned.
		/// </summary>
		public PDINet.EndCode AskToUserForaPointAndSetModifiersValue(string prompt, short xModifier, short yModifier, short zModifier)
		{
			PDINet.point pt;
			PDINet.EndCode ret = Methods.AskPointInScreen(prompt, out pt);
			if (ret == PDINet.EndCode.DONE)
			{
				SetModifierValue(xModifier, pt.x.ToString());
				SetModifierValue(yModifier, pt.y.ToString());
				SetModifierValue(zModifier, pt.z.ToString());
			}
			return ret;
		}

		public short Execute()
		{
			short result = PDINet.PDI.Execute_PAMS_Command(IdCommand);
			if (endCommand)
			{
				PDINet.PDI.End_PAMS_Command(result);
			}
			return result;
		}
	}
}
