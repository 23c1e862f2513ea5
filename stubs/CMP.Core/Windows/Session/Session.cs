// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Interfaces;
using CMP.Core.Models;
using CMP.Core.Models.Camera;
using CMP.Core.Models.Shape;
using CMP.Core.Windows.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CMP.Core.Windows.Session
{
    /// <summary>
    /// The cameras with their captures, scenes and shapes, kept in session.xml of the data folder
    /// and the scene images in its Scenes folder.
    /// </summary>
    public static class Session
    {
        private static string FilePath => Path.Combine(StartupHelper.DataFolder, "session.xml");

        private static string ScenesFolder => Path.Combine(StartupHelper.DataFolder, "Scenes");

        private static string FramePath => Path.Combine(StartupHelper.DataFolder, "camera.png");

        public static Dictionary<Camera, CameraVideoCapture> CamerasVideoCaptures { get; private set; } = new Dictionary<Camera, CameraVideoCapture>();

        /// <summary>
        /// On a first start, one camera with one scene whose image is the camera's first frame.
        /// </summary>
        public static void ReadSession()
        {
            var cameras = new Dictionary<Camera, CameraVideoCapture>();
            if (!File.Exists(FilePath))
            {
                var camera = new Camera { Name = "Camera 1" };
                var capture = new CameraVideoCapture(FramePath);
                using (var frame = capture.Image)
                {
                    camera.Scenes.Add(new CameraScene { Name = "Scene 1", Image = frame });
                }

                cameras.Add(camera, capture);
            }
            else
            {
                foreach (var cameraElement in XDocument.Load(FilePath).Root.Elements("Camera"))
                {
                    var camera = new Camera { Name = (string)cameraElement.Attribute("Name") };
                    foreach (var sceneElement in cameraElement.Elements("Scene"))
                    {
                        var scene = new CameraScene { Name = (string)sceneElement.Attribute("Name") };
                        using (var picture = Image.FromFile(Path.Combine(ScenesFolder, (string)sceneElement.Attribute("Image"))))
                        using (var image = new CMPImage(picture))
                        {
                            scene.Image = image;
                        }

                        foreach (var shapeElement in sceneElement.Elements("Shape"))
                        {
                            var shape = (string)shapeElement.Attribute("Kind") == nameof(Polygon) ? (IShape)new Polygon() : new RectangleShape();
                            shape.Name = (string)shapeElement.Attribute("Name");
                            shape.Number = (int)shapeElement.Attribute("Number");
                            shape.PointsLocked = (bool)shapeElement.Attribute("Locked");
                            shape.Points.AddRange(((string)shapeElement.Attribute("Points")).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(p => p.Split(',')).Select(p => new CPoint(int.Parse(p[0]), int.Parse(p[1]))));
                            scene.Shapes.Add(shape);
                        }

                        camera.Scenes.Add(scene);
                    }

                    cameras.Add(camera, new CameraVideoCapture(FramePath));
                }
            }

            CamerasVideoCaptures = cameras;
        }

        public static void WriteSession()
        {
            Directory.CreateDirectory(ScenesFolder);
            var root = new XElement("Session");
            foreach (var camera in CamerasVideoCaptures.Keys)
            {
                var cameraElement = new XElement("Camera", new XAttribute("Name", camera.Name));
                foreach (var scene in camera.Scenes)
                {
                    var imageName = $"{root.Elements().Count()}_{cameraElement.Elements().Count()}.png";
                    using (var image = scene.Image)
                    {
                        image.Bitmap.Save(Path.Combine(ScenesFolder, imageName), ImageFormat.Png);
                    }

                    cameraElement.Add(new XElement("Scene", new XAttribute("Name", scene.Name), new XAttribute("Image", imageName),
                        scene.Shapes.Select(x => new XElement("Shape", new XAttribute("Kind", x.GetType().Name), new XAttribute("Name", x.Name), new XAttribute("Number", x.Number),
                            new XAttribute("Locked", x.PointsLocked), new XAttribute("Points", string.Join(";", x.Points.Select(p => p.X + "," + p.Y)))))));
                }

                root.Add(cameraElement);
            }

            root.Save(FilePath);
        }
    }
}
