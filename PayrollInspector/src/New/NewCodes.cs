/*
 * Connects the add-local-codes wizard. NewCodeFactory serves the cached ChooseNew page first and
 * AddNew after it. NewCodeState carries the selected codes from one page to the next.
 * NewWizardForm hosts the wizard control and closes when the wizard quits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector.New
{
    public class NewCodeFactory : DefaultPageCachingFactory
    {
        public NewCodeFactory(WizardState ws)
            : base(ws, true)
        {
            
        }

        public override WizardPage GetFirst()
        {
            return this.GetCachedPage("ChooseNew");

        }

        /// <summary>
        /// Only ChooseNew has a successor; any other ID, including AddNew, returns null.
        /// </summary>
        public override WizardPage GetNext(string id)
        {
            NewCodeState state = (NewCodeState)State;

            switch (id)
            {
                case "ChooseNew":
                    return this.GetCachedPage("AddNew");
            }
            return null;
        }
    }

    public class NewCodeState : WizardState
    {
        /// <summary>
        /// Stays null until ChooseNew.WizLeavingPage sets it.
        /// </summary>
        public List<LocalCodeDescriptionString> ToAdd;
    }

    public partial class NewWizardForm : Form
    {
        private System.ComponentModel.IContainer components;
        private WizardControl.WizardControl wizardControl1;

        public NewWizardForm()
        {
            InitializeComponent();
            wizardControl1.LookLikeLTM();
            // The factory and state are created anew for each form, so every opened wizard starts
            // with an empty selection.
            wizardControl1.Init(new NewCodeFactory(new NewCodeState()));
            
        }

        private void wizardControl1_OnWizardQuit(object sender, WizardButton lastbutton)
        {
            this.Close();
        }


        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

    }
}
