/*
 * Empty component that ViewPresenter fetches from its own GameObject.
 */
using UnityEngine;

public class View : MonoBehaviour
{

}
