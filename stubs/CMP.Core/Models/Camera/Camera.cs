// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Collections.Generic;

namespace CMP.Core.Models.Camera
{
    public class Camera
    {
        public string Name { get; set; }

        public List<CameraScene> Scenes { get; } = new List<CameraScene>();
    }
}
