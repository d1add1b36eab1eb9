using UnityEngine;

public class LevelSelectionRandomly : MonoBehaviour
{

    public GameObject[] Levels;
    int index;

    // Use this for initialization
    void Start()
    {
        // The integer overload of Random.Range excludes its upper bound, so the index is 0 to 8;
        // only the first nine entries can be chosen, and Levels needs at least nine.
        index = Random.Range(0, 9);
        Levels[index].SetActive(true);
    }

}
