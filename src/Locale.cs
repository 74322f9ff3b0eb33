/*
 * Switches the UI language between Russian and English and copies localized strings from resources
 * onto Windows Forms controls. Setting Language changes the current thread's UI culture, which
 * ResourceManager lookups follow, so it has to be set before the Translate methods run.
 * TranslateSimpleForm uses ComponentResourceManager.ApplyResources on top-level controls.
 * TranslateForm walks the form's private fields by reflection and sets Text, ToolTipText, menu and
 * combo box strings one key at a time. Most lookups sit in empty catch blocks, so a failure leaves
 * that control's text as it was.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.ComponentModel;

namespace DjvuBookmarker
{
    public class Locale
    {
        private Languages _language;
        /// <summary>
        /// Any value other than Russian selects the "en" culture.
        /// </summary>
        public Languages Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
                if (_language == Languages.Russian)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru");
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                }
            }
        }
        /// <summary>
        /// Toggles through the Language setter, so the thread culture changes as well.
        /// </summary>
        public void Invert()
        {
            if (_language == Languages.Russian)
            {
                Language = Languages.English;
            }
            else
                Language = Languages.Russian;
        }
        /// <summary>
        /// Reads "&lt;Name&gt;.ToolTipText" for one control and applies it only when it is
        /// non-empty. The catch ignores a resource that cannot be read as a string.
        /// </summary>
        public void SetToolTip(Control control, ResourceManager resources, ToolTip toolTip)
        {

            control.SuspendLayout();
            try
            {
                string s = (string)resources.GetObject(control.Name + ".ToolTipText");
                if (s != null && s != "")
                    toolTip.SetToolTip(control, s);
            }
            catch
            {
 
            }
            control.ResumeLayout();
        }



        /// <summary>
        /// Visits all descendants depth-first and looks up "&lt;Name&gt;.ToolTip" for each. This
        /// suffix differs from the one SetToolTip reads.
        /// </summary>
        private void RecurControls(Control parent, ResourceManager resources, ToolTip toolTip)
        {
            foreach (Control SubControl in parent.Controls)
            {
                SubControl.SuspendLayout();
                try
                {
                    string s = (string)resources.GetObject(SubControl.Name + ".ToolTip");
                    if (s != null && s != "")
                        toolTip.SetToolTip(SubControl, s);
                    
                }
                catch
                {
                
                }
                if (SubControl.Controls.Count > 0)
                {
                    
                    RecurControls(SubControl, resources, toolTip);
                }
                SubControl.ResumeLayout();
            }
        }

        /// <summary>
        /// Applies resources only to the form's direct children and then to the form itself under
        /// "$this". Nested controls are not visited.
        /// </summary>
        public void TranslateSimpleForm(Form form, ComponentResourceManager resources)
        {
            foreach (Object obj in form.Controls)
            {
            
                resources.ApplyResources(obj, (obj as Control).Name);
                // Combo box items are re-read by index from "<Name>.Items", "<Name>.Items1",
                // "<Name>.Items2" and so on, the first item having no number.
                if (obj is ComboBox)
                    for (int i = 0; i < (obj as ComboBox).Items.Count; i++)
                    {
                        (obj as ComboBox).Items[i] = (string)resources.GetObject((obj as ComboBox).Name + ".Items" + (i < 1 ? "" : i.ToString()));
                    }
            }
            resources.ApplyResources(form, "$this");
        }

        public void TranslateForm(Control control, ToolTip toolTip)
        {

            String s = null;
            Type type = control.GetType();

            // Built from the control's runtime type, so it reads the resources named after that
            // form class.
            ResourceManager resources = new ResourceManager(type);

            RecurControls(control, resources, toolTip);

            // Only private instance fields declared by the form's own type are visited. Inherited
            // fields are skipped.
            FieldInfo[] fields = type.GetFields(
                BindingFlags.DeclaredOnly |
                BindingFlags.Instance |
                  BindingFlags.NonPublic );
            
            foreach (FieldInfo field in fields)
            {
                object f = field.GetValue(control);
                PropertyInfo prop = field.FieldType.GetProperty("Text");


                if (prop != null)
                {
                    
                    //exception for menu
                    if (f is Menu)
                    {
                        // Only the menu's top-level items are renamed. Each one is matched to the
                        // MenuItem field that holds it, and its text comes from
                        // "<fieldName>.Text".
                        Menu m = (Menu)field.GetValue(control);
                        foreach (MenuItem mi in m.MenuItems)
                        {
                            foreach (FieldInfo fieldS in fields)
                            {
                                if (fieldS.FieldType == typeof(MenuItem))
                                {
                                    if (fieldS.GetValue(control) == mi)
                                    {
                                        string mit = (string)resources.GetObject(fieldS.Name + ".Text");
                                        mi.Text = mit;
                                        break;
                                    }
                                }
                            }
                            
                        }
                        
          
                    }

                    //exception for combobox
                    if (f is ComboBox)
                    {
                        // Here the keys use the combo box's Name property rather than the field
                        // name.
                        for (int i = 0; i < (f as ComboBox).Items.Count; i++)
                        {
                            (f as ComboBox).Items[i] = (string)resources.GetObject((f as ComboBox).Name + ".Items" + (i < 1 ? "" : i.ToString()));
                        }

                    }
                    
                    //try to set Text to any field (it will skip incompatible type)
                    try
                    {
                        //txbDjvuPage excluded due to errors
                        if (!(field.Name == "tbDjvuPageNumber" || field.Name == "lblDjvuPagesCount"))
                        {


                            // The key is the field name plus ".Text". An empty or absent string,
                            // or a null field, leaves the property unchanged, and the catch skips
                            // a property that will not take a string.
                            s = (string)resources.GetObject(field.Name + '.' + prop.Name);
                            if (s != null && s != "" && f != null)
                                prop.SetValue(f, s, null);
                        }
                    }
                    catch
                    {
                        
 
                    }
                    //try to set Tooltip to any field 
                    prop = field.FieldType.GetProperty("ToolTipText");
                    // ToolTipText is tried only for fields whose type also has a Text property,
                    // because this lookup sits inside that check.
                    if (prop != null)
                        try
                        {
                            s = (string)resources.GetObject(field.Name + '.' + prop.Name);
                            if (s != null && s != "" && f != null)
                                prop.SetValue(f, s, null);
                        }
                        catch
                        {
                        }

                   
                    
                }
            }
            
            //Translate the main field
            if (!(control is MainForm))
                control.Text = (string)resources.GetObject("$this.Text");
        }
    }
}
