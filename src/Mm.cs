/*
 * An empty script: adding it gives an object no fields and no messages to call.
 */
using UnityEngine;

public class Mm : MonoBehaviour
{
}
