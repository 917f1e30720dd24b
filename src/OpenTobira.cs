/*
 * Declares an empty component with no fields, callbacks or logic of its own.
 */
using UnityEngine;

public class OpenTobira : MonoBehaviour {

}
