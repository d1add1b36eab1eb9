/*
 * Empty MonoBehaviour component that declares no fields or behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditVideoAdd : MonoBehaviour
{

}
