/*
 * The index starts at 0 on enable; each NextCamera call advances it, wrapping at the end of the
 * array, and the label shows that object's name.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SimpleActivatorMenu : MonoBehaviour
    {
        // Switches between objects, showing the active object's name on a GUIText.

        public GUIText camSwitchButton;
        public GameObject[] objects;
        
        
        private int m_CurrentActiveObject;
        
        
        private void OnEnable()
        {
            // Only the index and label are reset; active states stay as set in the scene until the
            // first NextCamera call.
            m_CurrentActiveObject = 0;
            camSwitchButton.text = objects[m_CurrentActiveObject].name;
        }
        

        public void NextCamera()
        {
            // With three objects, index 2 wraps to 0.
            int nextActiveObject = m_CurrentActiveObject + 1 >= objects.Length ? 0 : m_CurrentActiveObject + 1;

            for (int i = 0; i < objects.Length; i++)
            {
                objects[i].SetActive(i == nextActiveObject);
            }

            m_CurrentActiveObject = nextActiveObject;
            camSwitchButton.text = objects[m_CurrentActiveObject].name;
        }
    }
}
