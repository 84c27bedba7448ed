/*
 * Turns on hover highlighting and item borders in the layout control of each detail view this
 * controller serves. InitializeComponent hooks Activated, and activation subscribes to
 * ControlsCreated, because the layout control exists only once the view's controls are built.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;
using DevExpress.XtraLayout;


namespace ZalroTor.Module.Win.Controllers
{
    public class ChangeLayoutControlOptionView : ViewController<DetailView>
    {
        private IContainer components = null;

        public ChangeLayoutControlOptionView()
        {
            InitializeComponent();

            RegisterActions(components);

        }

        private void ChangeLayoutControlOptionView_Activated(object sender, EventArgs e)
        {
            View.ControlsCreated += ChangeLayoutControlOptionView_ControlsCreated;

        }

        private void ChangeLayoutControlOptionView_ControlsCreated(object sender, EventArgs e)
        {

            DetailView detailView = View;

            // The cast assumes the detail view's root control is a LayoutControl; any other
            // control type throws InvalidCastException here.
            LayoutControl layout = (LayoutControl)detailView.Control;
            layout.OptionsView.AllowHotTrack = true;
            layout.OptionsView.DrawItemBorders = true;
            foreach (Object item in layout.Items)
            {
                // Items can hold other kinds of layout items, such as groups; only
                // LayoutControlItem entries get per-item hot tracking.
                if (item is LayoutControlItem)
                {
                    LayoutControlItem layoutItem = (LayoutControlItem)item;
                    layoutItem.AllowHotTrack = true;
                }
            }
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Activated += ChangeLayoutControlOptionView_Activated;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
