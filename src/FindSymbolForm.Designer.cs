namespace CamaApex2021
{
    partial class FindSymbolForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            keyCodeLabel = new System.Windows.Forms.Label();
            keyCodeTextBox = new System.Windows.Forms.TextBox();
            findButton = new System.Windows.Forms.Button();
            resultList = new System.Windows.Forms.ListBox();
            SuspendLayout();
            // 
            // keyCodeLabel
            // 
            keyCodeLabel.AutoSize = true;
            keyCodeLabel.Location = new System.Drawing.Point(9, 12);
            keyCodeLabel.Name = "keyCodeLabel";
            keyCodeLabel.Size = new System.Drawing.Size(54, 13);
            keyCodeLabel.TabIndex = 0;
            keyCodeLabel.Text = "Key code:";
            // 
            // keyCodeTextBox
            // 
            keyCodeTextBox.Location = new System.Drawing.Point(69, 9);
            keyCodeTextBox.Name = "keyCodeTextBox";
            keyCodeTextBox.Size = new System.Drawing.Size(120, 20);
            keyCodeTextBox.TabIndex = 1;
            // 
            // findButton
            // 
            findButton.Location = new System.Drawing.Point(195, 7);
            findButton.Name = "findButton";
            findButton.Size = new System.Drawing.Size(75, 23);
            findButton.TabIndex = 2;
            findButton.Text = "Find";
            findButton.UseVisualStyleBackColor = true;
            findButton.Click += findButton_Click;
            // 
            // resultList
            // 
            resultList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resultList.FormattingEnabled = true;
            resultList.Location = new System.Drawing.Point(12, 36);
            resultList.Name = "resultList";
            resultList.Size = new System.Drawing.Size(258, 160);
            resultList.TabIndex = 3;
            // 
            // FindSymbolForm
            // 
            AcceptButton = findButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(282, 208);
            Controls.Add(resultList);
            Controls.Add(findButton);
            Controls.Add(keyCodeTextBox);
            Controls.Add(keyCodeLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "FindSymbolForm";
            ShowInTaskbar = false;
            Text = "Find Symbol";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label keyCodeLabel;
        private System.Windows.Forms.TextBox keyCodeTextBox;
        private System.Windows.Forms.Button findButton;
        private System.Windows.Forms.ListBox resultList;
    }
}
