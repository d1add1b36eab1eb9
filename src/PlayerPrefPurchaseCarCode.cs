/*
 * Sells cars 2 to 5 for saved Diamond, hides the Buy button of each car already owned, and records
 * which car is selected. Start raises check_Car_Purchase, so the first Update reads the PURCar
 * keys and hides the owned cars' Buy buttons. Each successful purchase raises the flag again, so
 * its button disappears on the next frame, not inside the purchase call. Selecting a car writes a
 * set of Car1 to Car5 keys with only one set to 1, and raises static flags on Restart,
 * MainMenuCheck and GarageCheck.
 */
using UnityEngine;

public class PlayerPrefPurchaseCarCode : MonoBehaviour
{
    public GameObject NotEnoughCredit,Bus;
    public AudioClip Click;
    public GameObject Buy2, Buy3, Buy4, Buy5;
    /// <summary>
    /// True means the Buy buttons must be refreshed from PlayerPrefs on the next Update.
    /// </summary>
    bool check_Car_Purchase;
    // Start is called before the first frame update
    void Start()
    {
        check_Car_Purchase = true;
    }


    //BUY  CARS

    public void PurchaseCar2()
    {
        AudioSource.PlayClipAtPoint(Click,transform.position);
        // GetInt returns 0 for a missing key, so a save with no Diamond key fails every purchase.
        // The check is inclusive: exactly 999 succeeds and leaves 0.
        if (PlayerPrefs.GetInt("Diamond") >= 999)
        {
            int X = PlayerPrefs.GetInt("Diamond");
            // For example, 1200 Diamond minus 999 leaves 201, which is too little for any other
            // car.
            X = X - 999;
            PlayerPrefs.SetInt("Diamond", X);
            PlayerPrefs.SetInt("PURCar2", 1);
            // Raising the flag lets Update hide Buy2 on the next frame.
            check_Car_Purchase = true;
            
        }
        else
        {
            // When the balance is short, nothing is spent; instead Bus is hidden and
            // NotEnoughCredit is shown.
            Bus.SetActive(false);
            NotEnoughCredit.SetActive(true);
        }
    }

    public void PurchaseCar3()
    {
        AudioSource.PlayClipAtPoint(Click,transform.position);
        // This follows the same flow as PurchaseCar2 at a price of 1499; prices rise by 500 per
        // car, to 1999 and 2499.
        if (PlayerPrefs.GetInt("Diamond") >= 1499)
        {
            int X = PlayerPrefs.GetInt("Diamond");
            X = X - 1499;
            PlayerPrefs.SetInt("Diamond", X);
            PlayerPrefs.SetInt("PURCar3", 1);
            check_Car_Purchase = true;
            
        }
        else
        {
            Bus.SetActive(false);
            NotEnoughCredit.SetActive(true);
        }
    }
    public void PurchaseCar4()
    {
        AudioSource.PlayClipAtPoint(Click,transform.position);
        if (PlayerPrefs.GetInt("Diamond") >= 1999)
        {
            int X = PlayerPrefs.GetInt("Diamond");
            X = X - 1999;
            PlayerPrefs.SetInt("Diamond", X);
            PlayerPrefs.SetInt("PURCar4", 1);
            check_Car_Purchase = true;
            
        }
        else
        {
            Bus.SetActive(false);
            NotEnoughCredit.SetActive(true);
        }
    }
    public void PurchaseCar5()
    {
        AudioSource.PlayClipAtPoint(Click,transform.position);
        if (PlayerPrefs.GetInt("Diamond") >= 2499)
        {
            int X = PlayerPrefs.GetInt("Diamond");
            X = X - 2499;
            PlayerPrefs.SetInt("Diamond", X);
            PlayerPrefs.SetInt("PURCar5", 1);
            check_Car_Purchase = true;
        }
        else
        {
            Bus.SetActive(false);
            NotEnoughCredit.SetActive(true);
        }
    }


    void Update()
    {
        // Does work only on the frame after Start or a purchase, and it only ever hides Buy
        // buttons, never shows one again.
        if (check_Car_Purchase)
        {
            if (PlayerPrefs.GetInt("PURCar2") == 1)
            {
                Buy2.SetActive(false);
            }
            if (PlayerPrefs.GetInt("PURCar3") == 1)
            {
                Buy3.SetActive(false);
            }
            if (PlayerPrefs.GetInt("PURCar4") == 1)
            {
                Buy4.SetActive(false);
            }
            if (PlayerPrefs.GetInt("PURCar5") == 1)
            {
                Buy5.SetActive(false);
            }
            // Lowering the flag stops the four PlayerPrefs reads on every later frame.
            check_Car_Purchase = false;
        }
    }
    public void Select1()
    {
        // Raising Restart.Check_Restart makes Restart's Update re-read Restart1, which is set to 1
        // below, and show its level panel. Both are written in this call before that Update runs.
        Restart.Check_Restart = true;
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;

        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Garage", 0);
        // After any Select call, exactly one of Car1 to Car5 is 1: Select1 picks car 1, and
        // SelectN sets CarN.
        PlayerPrefs.SetInt("Car1", 1);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Car4", 0);
        PlayerPrefs.SetInt("Car5", 0);
    }
    public void Select2()
    {
        // Select2 to Select5 repeat Select1 but play the click first; the order has no effect,
        // since nothing in these methods reads the keys they write.
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Restart.Check_Restart = true;
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Car1", 0);
        PlayerPrefs.SetInt("Car2", 1);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Car4", 0);
        PlayerPrefs.SetInt("Car5", 0);
    }
    public void Select3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Restart.Check_Restart = true;
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Car1", 0);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Car4", 0);
        PlayerPrefs.SetInt("Car5", 0);
    }
    public void Select4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Restart.Check_Restart = true;
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Car1", 0);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Car4", 1);
        PlayerPrefs.SetInt("Car5", 0);
    }
    public void Select5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Restart.Check_Restart = true;
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 1);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Car1", 0);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Car4", 0);
        PlayerPrefs.SetInt("Car5", 1);
    }
}
