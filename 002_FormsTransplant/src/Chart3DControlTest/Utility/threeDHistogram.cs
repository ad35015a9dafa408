using System.Windows.Controls;

namespace Chart3DControlTest.Utility
{
    public class threeDHistogram : UserControl
    {
        private TransformationPoints points;

        public threeDHistogram(TransformationPoints points)
        {
            this.points = points;
        }

        public void InitializeComponent()
        {
        }
    }
}
