/*
 * An empty MonoBehaviour with no fields, no Unity callbacks and no methods.
 */
using UnityEngine;

public class ShikakeSuji : MonoBehaviour {}
