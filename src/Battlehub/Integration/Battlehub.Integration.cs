/*
 * Static event hubs that let outside code observe mesh combining and veto pivot editing or
 * deformation. Each Raise method wraps its GameObject and Mesh in one IntegrationArgs that every
 * subscribed handler shares. For the cancellable events the method returns !Cancel so the caller
 * can abort, and with no subscribers it returns true.
 */
using System;

using UnityEngine;
using Object = UnityEngine.Object;

namespace Battlehub.Integration
{
    public class IntegrationArgs
    {
        public GameObject GameObject;
        public Mesh Mesh;
        /// <summary>
        /// Handlers set this to true to veto the operation; since all handlers share one instance,
        /// the value left by the last handler decides.
        /// </summary>
        public bool Cancel;

        public IntegrationArgs()
        {
        }

        public IntegrationArgs(GameObject gameObject)
        {
            this.GameObject = gameObject;
        }

        public IntegrationArgs(GameObject gameObject, Mesh mesh)
        {
            this.GameObject = gameObject;
            this.Mesh = mesh;
        }
    }

    public static class MeshCombinerIntegration {
        /// <summary>
        /// Signature for handlers
        /// </summary>
        /// <param name="e">arguments</param>
        public delegate void IntegrationHandler(IntegrationArgs e);

        /// <summary>
        /// Occurs when mesh combiner combines mesh.
        /// </summary>
        public static event IntegrationHandler Combined;

        /// <summary>
        /// Occurs when mesh combiner begins to edit combined mesh pivot
        /// </summary>
        public static event IntegrationHandler BeginEditPivot;

        /// <summary>
        /// Only a notification: Cancel is never read here.
        /// </summary>
        public static void RaiseCombined(GameObject go, Mesh mesh)
        {
            if (Combined != null)
            {
                Combined(new IntegrationArgs(go, mesh));
            }
        }
        /// <summary>
        /// For example, if any handler sets Cancel to true and no later handler resets it, this
        /// returns false and the pivot edit should not begin.
        /// </summary>
        public static bool RaiseBeginEditPivot(GameObject go, Mesh mesh)
        {
            if (BeginEditPivot != null)
            {
                IntegrationArgs args = new IntegrationArgs(go, mesh);
                BeginEditPivot(args);
                return !args.Cancel;
            }

            return true;
        }
    }

    public static class MeshDeformerIntegration
    {
        /// <summary>
        /// Signature for Deform-relate event handlers
        /// </summary>
        /// <param name="e">The arguments.</param>
        public delegate void IntegrationHandler(IntegrationArgs e);

        /// <summary>
        /// Occurs before mesh deform
        /// </summary>
        public static event IntegrationHandler BeforeDeform;

        public static bool RaiseBeforeDeform(GameObject gameObject, Mesh mesh)
        {
            if (BeforeDeform != null)
            {
                IntegrationArgs args = new IntegrationArgs(gameObject, mesh);
                BeforeDeform(args);
                return !args.Cancel;
            }
            return true;
        }
    }
}
