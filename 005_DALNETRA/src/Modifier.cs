/*
 * Saves and restores a form's control values as PCI variables through PDI, using the Modifier list
 * of a form that implements PCIDialog. SaveModifiers and RestoreModifiers dispatch on Type to
 * paired helpers, and each pair builds the same variable name for writing and reading. Text boxes
 * and group boxes use "!text" plus the control name, check boxes use "!check" plus the control
 * name unless Name is set, and radio arrays use "!radio" plus Prefix. Values are stored as
 * strings: the text itself, "1" or "0", the checked radio's Name, or the checked index.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PDINet;

namespace DALNETRA
{
    public class Modifier
    {
        /// <summary>
        /// Used by the TEXTBOX, CHECKBOX and GROUPBOX types. RADIOBUTTON uses RadioButtons and
        /// Prefix instead.
        /// </summary>
        public Control Control { get; set; }
        public RadioButton[] RadioButtons { get; set; }
        /// <summary>
        /// Only check boxes read Name. When it is set, it is the full variable name, with no prefix
        /// added.
        /// </summary>
        public string Name { get; set; }
        public string Prefix { get; set; }

        public ModifierType Type { get; set; }

        public enum ModifierType
        {
            TEXTBOX,
            CHECKBOX,
            GROUPBOX,
            RADIOBUTTON
        }

        /// <summary>
        ///     Salva o formulário com tipo Modifier
        /// </summary>
        /// <param name="form">Fornmulário a ser salvo.</param>
        public static void SaveModifiers(Form form)
        {
            // The PCIDialog check throws before any variable is written.
            if (!(form is PCIDialog))
            {
                throw new Exception("The form must implement the PCIDialog interface");
            }

            // Variables are written in list order, one per modifier.
            foreach (var modifier in ((PCIDialog)form).lstModifier)
            {
                switch (modifier.Type)
                {
                    case ModifierType.TEXTBOX:
                        SaveTextBoxModifier(modifier);
                        break;
                    case ModifierType.CHECKBOX:
                        SaveCheckBoxModifier(modifier);
                        break;
                    case ModifierType.GROUPBOX:
                        SaveGroupBoxModifier(modifier);
                        break;
                    case ModifierType.RADIOBUTTON:
                        SaveRadioButtonModifier(modifier);
                        break;
                }
            }
        }

        private static void SaveTextBoxModifier(Modifier modifier)
        {
            // For the TEXTBOX type, Control must be a TextBox; otherwise the cast throws.
            var pcivar = new param_var { name = "!text" + modifier.Control.Name, str = ((TextBox)modifier.Control).Text };

            PDI.Write_PCI_Variable(pcivar);
        }

        private static void RestoreTextBoxModifier(Modifier modifier)
        {
            var pcivar = new param_var { name = "!text" + modifier.Control.Name };
            PDI.Read_PCI_Variable(ref pcivar);

            ((TextBox)modifier.Control).Text = pcivar.str;
        }

        private static void SaveCheckBoxModifier(Modifier modifier)
        {
            var name = string.IsNullOrWhiteSpace(modifier.Name) ? "!check" + modifier.Control.Name : modifier.Name;

            // The checked state is stored as "1" or "0".
            var pcivar = new param_var { name = name, str = ((CheckBox)modifier.Control).Checked ? "1" : "0" };

            PDI.Write_PCI_Variable(pcivar);
        }

        private static void RestoreCheckBoxModifier(Modifier modifier)
        {
            var name = string.IsNullOrWhiteSpace(modifier.Name) ? "!check" + modifier.Control.Name : modifier.Name;

            var pcivar = new param_var { name = name };
            // Any stored value other than "1", including an empty one, leaves the box unchecked.
            PDI.Read_PCI_Variable(ref pcivar);

            ((CheckBox)modifier.Control).Checked = pcivar.str == "1";
        }

        private static void SaveGroupBoxModifier(Modifier modifier)
        {
            // Only direct children are searched, and the exact type match skips subclasses of
            // RadioButton. When nothing is checked, the saved value is an empty string.
            var radioChecked =
                (from control in modifier.Control.Controls.Cast<Control>()
                    where
                        control.GetType() == typeof(RadioButton) && ((RadioButton)control).Checked
                    select control).FirstOrDefault();

            var pcivar = new param_var { name = "!text" + modifier.Control.Name, str = radioChecked == null ? "" : ((RadioButton)radioChecked).Name };

            PDI.Write_PCI_Variable(pcivar);
        }

        private static void RestoreGroupBoxModifier(Modifier modifier)
        {
            var pcivar = new param_var { name = "!text" + modifier.Control.Name };
            PDI.Read_PCI_Variable(ref pcivar);

            // An empty or whitespace value means nothing was checked at save time, so the current
            // selection is left alone.
            if (string.IsNullOrWhiteSpace(pcivar.str))
            {
                return;
            }

            // Finds the direct child whose Name equals the saved value.
            var radio =
                (from control in modifier.Control.Controls.Cast<Control>()
                 where
                     control.Name == pcivar.str
                 select control).FirstOrDefault();

            ((RadioButton)radio).Checked = true;
        }

        private static void SaveRadioButtonModifier(Modifier modifier)
        {
            // When no button is checked, Array.IndexOf receives null and stores -1. Example: with
            // the third button checked, the stored value is "2".
            var radioChecked = modifier.RadioButtons.Where(control => control.Checked).FirstOrDefault();

            var pcivar = new param_var { name = "!radio" + modifier.Prefix, str = Array.IndexOf(modifier.RadioButtons, radioChecked).ToString() };

            PDI.Write_PCI_Variable(pcivar);
        }

        private static void RestoreRadioButtonModifier(Modifier modifier)
        {
            var pcivar = new param_var { name = "!radio" + modifier.Prefix };
            PDI.Read_PCI_Variable(ref pcivar);

            if (string.IsNullOrWhiteSpace(pcivar.str))
            {
                return;
            }

            var index = Convert.ToInt16(pcivar.str);
            // A stored value of -1 means none was checked, so the current selection is kept.
            if (index >= 0)
            {
                modifier.RadioButtons[index].Checked = true;
            }
        }

        /// <summary>
        ///     Restaura o formulário com tipo Modifier.
        /// </summary>
        /// <param name="form">Formulário a ser restaurado.</param>
        public static void RestoreModifiers(Form form)
        {
            // Same PCIDialog check as in SaveModifiers; nothing is read if it fails.
            if (!(form is PCIDialog))
            {
                throw new Exception("The form must implement the PCIDialog interface");
            }

            foreach (var modifier in ((PCIDialog)form).lstModifier)
            {
                switch (modifier.Type)
                {
                    case ModifierType.TEXTBOX:
                        RestoreTextBoxModifier(modifier);
                        break;
                    case ModifierType.CHECKBOX:
                        RestoreCheckBoxModifier(modifier);
                        break;
                    case ModifierType.GROUPBOX:
                        RestoreGroupBoxModifier(modifier);
                        break;
                    case ModifierType.RADIOBUTTON:
                        RestoreRadioButtonModifier(modifier);
                        break;
                }
            }
        }
    }
}
