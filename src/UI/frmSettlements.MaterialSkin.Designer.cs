namespace SyneRex.UI {
    partial class frmSettlements {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.saveQueryButton = new System.Windows.Forms.Button();
            this.contextMenuDriverSettlements = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markAsPrintedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settleToPossibleLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settleToQueryLoadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLoadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addExtraEarningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addExtraDeductionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findMatchingDriverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadsDispatchers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settleToPossibleLoadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settleToQueryLoadsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.findMatchingDriverToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.materialTabSelector1 = new MaterialSkin.Controls.MaterialTabSelector();
            this.contextMenuDriverSettlements.SuspendLayout();
            this.contextMenuLoadsDispatchers.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveQueryButton
            // 
            this.saveQueryButton.Location = new System.Drawing.Point(6, 150);
            this.saveQueryButton.Name = "saveQueryButton";
            this.saveQueryButton.Size = new System.Drawing.Size(76, 38);
            this.saveQueryButton.TabIndex = 57;
            this.saveQueryButton.Text = "Save Query";
            this.saveQueryButton.UseVisualStyleBackColor = true;
            // 
            // contextMenuDriverSettlements
            // 
            this.contextMenuDriverSettlements.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.contextMenuDriverSettlements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markAsPrintedToolStripMenuItem,
            this.settleToPossibleLoadToolStripMenuItem,
            this.settleToQueryLoadsToolStripMenuItem,
            this.viewLoadToolStripMenuItem1,
            this.addExtraEarningToolStripMenuItem,
            this.addExtraDeductionToolStripMenuItem,
            this.createQueryToolStripMenuItem,
            this.findMatchingDriverToolStripMenuItem});
            this.contextMenuDriverSettlements.Name = "contextMenuStrip1";
            this.contextMenuDriverSettlements.Size = new System.Drawing.Size(330, 204);
            // 
            // markAsPrintedToolStripMenuItem
            // 
            this.markAsPrintedToolStripMenuItem.Name = "markAsPrintedToolStripMenuItem";
            this.markAsPrintedToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.markAsPrintedToolStripMenuItem.Text = "Mark As Printed";
            // 
            // settleToPossibleLoadToolStripMenuItem
            // 
            this.settleToPossibleLoadToolStripMenuItem.Name = "settleToPossibleLoadToolStripMenuItem";
            this.settleToPossibleLoadToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.settleToPossibleLoadToolStripMenuItem.Text = "Settle to Possible Load";
            // 
            // settleToQueryLoadsToolStripMenuItem
            // 
            this.settleToQueryLoadsToolStripMenuItem.Name = "settleToQueryLoadsToolStripMenuItem";
            this.settleToQueryLoadsToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.settleToQueryLoadsToolStripMenuItem.Text = "Settle to Query\'s Loads";
            // 
            // viewLoadToolStripMenuItem1
            // 
            this.viewLoadToolStripMenuItem1.Name = "viewLoadToolStripMenuItem1";
            this.viewLoadToolStripMenuItem1.Size = new System.Drawing.Size(329, 28);
            this.viewLoadToolStripMenuItem1.Text = "View Load";
            // 
            // addExtraEarningToolStripMenuItem
            // 
            this.addExtraEarningToolStripMenuItem.Name = "addExtraEarningToolStripMenuItem";
            this.addExtraEarningToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.addExtraEarningToolStripMenuItem.Text = "Add Extra Earning";
            // 
            // addExtraDeductionToolStripMenuItem
            // 
            this.addExtraDeductionToolStripMenuItem.Name = "addExtraDeductionToolStripMenuItem";
            this.addExtraDeductionToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.addExtraDeductionToolStripMenuItem.Text = "Add Extra Deduction";
            // 
            // createQueryToolStripMenuItem
            // 
            this.createQueryToolStripMenuItem.Name = "createQueryToolStripMenuItem";
            this.createQueryToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.createQueryToolStripMenuItem.Text = "Create query from Earnings";
            // 
            // findMatchingDriverToolStripMenuItem
            // 
            this.findMatchingDriverToolStripMenuItem.Name = "findMatchingDriverToolStripMenuItem";
            this.findMatchingDriverToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.findMatchingDriverToolStripMenuItem.Text = "Find Additional Loads";
            // 
            // contextMenuLoadsDispatchers
            // 
            this.contextMenuLoadsDispatchers.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.contextMenuLoadsDispatchers.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuLoadsDispatchers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLoadToolStripMenuItem,
            this.settleToPossibleLoadToolStripMenuItem1,
            this.settleToQueryLoadsToolStripMenuItem1,
            this.findMatchingDriverToolStripMenuItem1});
            this.contextMenuLoadsDispatchers.Name = "contextMenuLoadsDispatchers";
            this.contextMenuLoadsDispatchers.Size = new System.Drawing.Size(331, 136);
            // 
            // viewLoadToolStripMenuItem
            // 
            this.viewLoadToolStripMenuItem.Name = "viewLoadToolStripMenuItem";
            this.viewLoadToolStripMenuItem.Size = new System.Drawing.Size(330, 28);
            this.viewLoadToolStripMenuItem.Text = "View Load";
            // 
            // settleToPossibleLoadToolStripMenuItem1
            // 
            this.settleToPossibleLoadToolStripMenuItem1.Name = "settleToPossibleLoadToolStripMenuItem1";
            this.settleToPossibleLoadToolStripMenuItem1.Size = new System.Drawing.Size(330, 28);
            this.settleToPossibleLoadToolStripMenuItem1.Text = "Settle to Possible Load";
            // 
            // settleToQueryLoadsToolStripMenuItem1
            // 
            this.settleToQueryLoadsToolStripMenuItem1.Name = "settleToQueryLoadsToolStripMenuItem1";
            this.settleToQueryLoadsToolStripMenuItem1.Size = new System.Drawing.Size(330, 28);
            this.settleToQueryLoadsToolStripMenuItem1.Text = "Settle to Query\'s Loads";
            // 
            // findMatchingDriverToolStripMenuItem1
            // 
            this.findMatchingDriverToolStripMenuItem1.Name = "findMatchingDriverToolStripMenuItem1";
            this.findMatchingDriverToolStripMenuItem1.Size = new System.Drawing.Size(330, 28);
            this.findMatchingDriverToolStripMenuItem1.Text = "Find Additional Loads";
            // 
            // materialTabSelector1
            // 
            this.materialTabSelector1.BaseTabControl = null;
            this.materialTabSelector1.Depth = 0;
            this.materialTabSelector1.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.materialTabSelector1.Location = new System.Drawing.Point(0, 0);
            this.materialTabSelector1.Margin = new System.Windows.Forms.Padding(0);
            this.materialTabSelector1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialTabSelector1.Name = "materialTabSelector1";
            this.materialTabSelector1.Size = new System.Drawing.Size(810, 48);
            this.materialTabSelector1.TabIndex = 58;
            this.materialTabSelector1.Text = "materialTabSelector1";
            // 
            // frmSettlements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 612);
            this.Controls.Add(this.materialTabSelector1);
            this.Controls.Add(this.saveQueryButton);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = new System.Drawing.Point(200, 100);
            this.Name = "frmSettlements";
            this.Opacity = 0.99D;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "  Settlement System v.SyneRex";
            this.contextMenuDriverSettlements.ResumeLayout(false);
            this.contextMenuLoadsDispatchers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button saveQueryButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuDriverSettlements;
        private System.Windows.Forms.ToolStripMenuItem markAsPrintedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settleToPossibleLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settleToQueryLoadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addExtraEarningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addExtraDeductionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLoadToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createQueryToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuLoadsDispatchers;
        private System.Windows.Forms.ToolStripMenuItem viewLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settleToPossibleLoadToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settleToQueryLoadsToolStripMenuItem1;
        private MaterialSkin.Controls.MaterialTabSelector materialTabSelector1;
        private System.Windows.Forms.ToolStripMenuItem findMatchingDriverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findMatchingDriverToolStripMenuItem1;
    }
}
