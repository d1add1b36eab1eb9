/*
 * Awake reads a serialized list of entries and schedules each one: activation, deactivation and
 * scene reload run as coroutines waiting the entry's delay, while destruction is handed to Destroy
 * with that delay.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public Entries entries = new Entries();


        [Serializable]
        public class Entry
        {
            public GameObject target; // the game object to target
            public Action action; // the action to perform
            public float delay; // the delay before activating
        }


        [Serializable]
        public class Entries
        {
            public Entry[] entries;             // The entries.
        }


        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call,
        }


        private void Awake()
        {
            // Every entry is scheduled at once, so delays count from Awake, not from the previous
            // entry; two entries with delay 2 fire together. entries.entries must be assigned or
            // this loop throws.
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        StartCoroutine(Activate(entry));
                        break;

                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;

                    case Action.Destroy:
                        Destroy(entry.target, entry.delay);
                        break;

                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;

                }
            }
        }


        private IEnumerator Activate(Entry entry)
        {
            // WaitForSeconds uses scaled time, and the coroutine stops if this object is disabled
            // or destroyed before the delay ends.
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }


        private IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }


        private IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            // Loads the first scene in the loaded-scenes list, which with a single loaded scene is
            // the current one.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
