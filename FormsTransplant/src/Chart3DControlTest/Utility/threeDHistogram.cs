using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Chart3DControlTest.Utility
{
    /// <summary>
    /// WPF 3D histogram of TransformationPoints: one box per data point, standing at the point's X
    /// and Y with a height proportional to its Z, under the points' title. Built in code by
    /// InitializeComponent. Its fields and signatures name only types that the run-time WPF
    /// stand-ins hold, so the class loads under Mono; the WPF scene lives in locals of
    /// InitializeComponent, which runs only where WPF does.
    /// </summary>
    public class threeDHistogram : UserControl
    {
        private TransformationPoints points;

        public threeDHistogram(TransformationPoints points)
        {
            this.points = points;
        }

        public void InitializeComponent()
        {
            double maxX = 1, maxY = 1, maxZ = 0;
            foreach (Point3D point in points.dataPoints)
            {
                maxX = Math.Max(maxX, point.X);
                maxY = Math.Max(maxY, point.Y);
                maxZ = Math.Max(maxZ, point.Z);
            }
            // The tallest box is half as high as the wider side of the floor.
            double scale = maxZ > 0 ? Math.Max(maxX, maxY) / 2 / maxZ : 0;

            Model3DGroup scene = new Model3DGroup();
            scene.Children.Add(new AmbientLight(Color.FromRgb(90, 90, 90)));
            scene.Children.Add(new DirectionalLight(Colors.White, new Vector3D(-1, 2, -3)));
            int[] corners = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            foreach (Point3D point in points.dataPoints)
            {
                double height = point.Z * scale;
                MeshGeometry3D box = new MeshGeometry3D();
                for (int corner = 0; corner < 8; corner++)
                {
                    double x = point.X + ((corner == 1 || corner == 2 || corner == 5 || corner == 6) ? 0.4 : -0.4);
                    double y = point.Y + ((corner == 2 || corner == 3 || corner == 6 || corner == 7) ? 0.4 : -0.4);
                    box.Positions.Add(new Point3D(x, y, corner < 4 ? 0 : height));
                }
                foreach (int corner in corners)
                {
                    box.TriangleIndices.Add(corner);
                }
                scene.Children.Add(new GeometryModel3D(box, new DiffuseMaterial(Brushes.SteelBlue)));
            }

            Point3D centre = new Point3D(maxX / 2, maxY / 2, 0);
            Point3D eye = new Point3D(-maxX, -maxY, Math.Max(maxX, maxY) * 1.5);
            Viewport3D viewport = new Viewport3D();
            viewport.Camera = new PerspectiveCamera(eye, centre - eye, new Vector3D(0, 0, 1), 45);
            viewport.Children.Add(new ModelVisual3D { Content = scene });

            TextBlock title = new TextBlock { Text = points.title, FontSize = 16, HorizontalAlignment = HorizontalAlignment.Center };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(title, Dock.Top);
            panel.Children.Add(title);
            panel.Children.Add(viewport);
            this.Content = panel;
        }
    }
}
