/*
 * Pressing the horn hides this object's Image and shows On and Off. Update then schedules t1 one
 * second later, and t1 restores the Image and hides both objects. The Check_Horn flag passes each
 * press to Update, which schedules one restore per press.
 */
using UnityEngine;
using UnityEngine.UI;

public class Horn : MonoBehaviour
{
    public GameObject On;
    public GameObject Off;
    bool Check_Horn;
   
    public void Horn_Button()
    {
        GetComponent<Image>().enabled = false;
        Check_Horn = true;
        On.SetActive(true);
        Off.SetActive(true);
        

    }
    void Update()
    {
      

        if (Check_Horn == true)
        {
            Invoke("t1", 1.0f);
            Check_Horn = false;
        }

        
    
    }


    void t1()
    {
        GetComponent<Image>().enabled = true;
        Off.SetActive(false);
        On.SetActive(false);
    }

}
