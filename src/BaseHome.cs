/*
 * Unity component carrying a single public frogGone flag, which Unity serializes.
 */
using UnityEngine;

public class BaseHome : MonoBehaviour
{
     public bool frogGone;
}
