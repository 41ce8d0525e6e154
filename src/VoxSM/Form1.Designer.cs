namespace VoxSM
{
    partial class Form1
    {
        // placeholder until the designer branch lands
        private void InitializeComponent() { this.components = new System.ComponentModel.Container(); }
    }
}
