/*
 * Holds only a plot position, which defaults to the -1 "unset" value used by the other land
 * controls.
 */
using UnityEngine;
using UnityEngine.UI;
public class LandSpeedControl : MonoBehaviour
{
    public int position = -1;
}
