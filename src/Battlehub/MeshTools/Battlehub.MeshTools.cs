/*
 * Plain data holders: MeshTransform pairs a mesh with the matrix to apply to it, and CombineResult
 * pairs a GameObject with a mesh; neither checks its inputs.
 */
using System;

using UnityEngine;
using UnityEngine.Rendering;

using Object = UnityEngine.Object;

namespace Battlehub.MeshTools
{
    public class MeshTransform
    {
        public Mesh Mesh;
        public Matrix4x4 Transform;

        public MeshTransform(Mesh mesh, Matrix4x4 transform)
        {
            Mesh = mesh;
            Transform = transform;
        }
    }

    public class CombineResult
    {
        public GameObject GameObject;
        public Mesh Mesh;

        public CombineResult(GameObject gameObject, Mesh mesh)
        {
            this.GameObject = gameObject;
            this.Mesh = mesh;
        }
    }
}
