/*
 * Declares an empty component; attaching it adds no behaviour at all.
 */
using UnityEngine;

public class ShikakeButtonOshi : MonoBehaviour {


}
