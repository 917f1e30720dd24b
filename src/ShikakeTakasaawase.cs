/*
 * Declares an empty component; it holds no state and runs nothing.
 */
using UnityEngine;

public class ShikakeTakasaawase : MonoBehaviour {
}
