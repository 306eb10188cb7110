/*
 * Defines a license record shown read-only in a property grid, and a static helper that turns key
 * presses on a form into clicks on its toolbar buttons. ControlForm stores the config and hooks
 * the form's KeyDown. Each key press records the key and the Ctrl state in static fields, then
 * walks the form's control tree. At every level of that tree the code looks up toolbar buttons by
 * name and clicks the ones that match the key. The static fields are shared by all hooked forms,
 * so the config from the latest ControlForm call is the one used.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    /// <summary>
    /// The ReadOnly attributes only stop editing in a property grid; code can still set every
    /// property.
    /// </summary>
    public class ClassLicense : GlobalizedObject
    {
        private string _Description;
        private string _Type;
        private string _Code;
        private string _Key;
        private string _State;

        [ReadOnly(true)]
        public string Description { get { return _Description; } set { _Description = value; } }
        [ReadOnly(true)]
        public string Type { get { return _Type; } set { _Type = value; } }
        [ReadOnly(true)]
        public string Code { get { return _Code; } set { _Code = value; } }
        [ReadOnly(true)]
        public string Key { get { return _Key; } set { _Key = value; } }
        [ReadOnly(true)]
        public string State { get { return _State; } set { _State = value; } }

        public ClassLicense()
            : base()
        {
            _Description = "FREE";
            _Type = "FREE";
            _Code = "0000-0000-0000-0000";
            _Key = "0000-0000-0000-0000";
            // State is the only default passed through ClassLoc, so it takes the language in
            // effect when the object is constructed.
            _State = ClassLoc.Str("Inactive");
        }
    }

    public static class ClassKeyPressed
    {
        private static ClassConfig config;
        private static Keys key;
        private static bool CTRL;

        public static void ControlForm(ClassConfig objConfig, Form frm)
        {
            config = objConfig;

            // KeyPreview makes the form receive KeyDown before the focused control, so the
            // shortcuts work whichever control has focus.
            frm.KeyPreview = true;
            frm.KeyDown += new KeyEventHandler(frm_KeyDown);
        }

        static void frm_KeyDown(object sender, KeyEventArgs e)
        {
            key = e.KeyCode;
            CTRL = e.Control;                       

            FindControls(((Form)sender).Controls);
        }

        /// <summary>
        /// Each call keeps its own button variables, so a button is handled by the call for the
        /// collection that directly holds its ToolStrip. A later ToolStrip at the same level with
        /// the same item name replaces an earlier one.
        /// </summary>
        static void FindControls(Control.ControlCollection Controls)
        {
            ToolStripButton btnView = null;
            ToolStripButton btnAdd = null;
            ToolStripButton btnFind = null;
            ToolStripButton btnSelect = null;

            foreach (Control c in Controls)
            {
                if (c is ToolStrip)
                {
                    ToolStrip ts = c as ToolStrip;
                    if (ts != null)
                    {
                        for (int i = 0; i < ts.Items.Count; i++)
                        {
                            ToolStripButton tb = ts.Items[i] as ToolStripButton;
                            if (tb != null)
                            {
                                if (ts.Items[i].Name == "toolView")
                                    btnView = tb;
                                if (ts.Items[i].Name == "toolAdd")
                                    btnAdd = tb;
                                if (ts.Items[i].Name == "toolFind")
                                    btnFind = tb;
                                if (ts.Items[i].Name == "toolSelect")
                                    btnSelect = tb;
                            }
                        }
                    }
                }

                // The recursive call runs the full check, clicks included, for each child
                // container before this level's own clicks.
                if (c.HasChildren)
                    FindControls(c.Controls);
            }



            // Either a function key mapped in config.FKeys or the Ctrl shortcut triggers the
            // action; a button that is absent or disabled is skipped.
            if (ClassFuncKeys.CheckKey(config.FKeys, key) == enumFunction.eFuncMenuView
                || (CTRL == true && key == Keys.V))
            {
                if (btnView != null && btnView.Enabled == true)
                    btnView.PerformClick();
            }

            if (ClassFuncKeys.CheckKey(config.FKeys, key) == enumFunction.eFuncMenuAdd
                || (CTRL == true && key == Keys.A))
            {
                if (btnAdd != null && btnAdd.Enabled == true)
                    btnAdd.PerformClick();
            }

            if (ClassFuncKeys.CheckKey(config.FKeys, key) == enumFunction.eFuncMenuFind
                || (CTRL == true && key == Keys.F))
            {
                if (btnFind != null && btnFind.Enabled == true)
                    btnFind.PerformClick();
            }

            if (ClassFuncKeys.CheckKey(config.FKeys, key) == enumFunction.eFuncMenuSelect
                || (CTRL == true && key == Keys.S))
            {
                if (btnSelect != null && btnSelect.Enabled == true)
                    btnSelect.PerformClick();
            }
        }
    }
}
