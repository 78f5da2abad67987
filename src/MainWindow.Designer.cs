namespace TALBEVIO
{
  partial class MainWindow
  {
    private System.Windows.Forms.TextBox textBox;
    private System.Windows.Forms.Button decodeButton;

    private void InitializeComponent()
    {
      this.textBox = new System.Windows.Forms.TextBox();
      this.decodeButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // textBox
      // 
      this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox.Multiline = true;
      this.textBox.Name = "textBox";
      this.textBox.TabIndex = 0;
      // 
      // decodeButton
      // 
      this.decodeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.decodeButton.Name = "decodeButton";
      this.decodeButton.TabIndex = 1;
      this.decodeButton.Text = "Decode";
      this.decodeButton.Click += new System.EventHandler(this.decodeButton_Click);
      // 
      // MainWindow
      // 
      this.ClientSize = new System.Drawing.Size(480, 320);
      this.Controls.Add(this.textBox);
      this.Controls.Add(this.decodeButton);
      this.Name = "MainWindow";
      this.Text = "TALBEVIO";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
