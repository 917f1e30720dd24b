/*
 * Shows one of three groups of snowman objects, chosen by ApplicationController.snow, and lays
 * that group out for a given screen number. SetSnowmanPos is the entry point. It first calls
 * DispSnowman, which hides every group and then reveals only the group matching the snow value,
 * unless the floor is 2. It then calls the matching layout method. Each layout method has one
 * fixed layout for Const.ScreenNo.SCREEN_210 and another for every other screen, and it turns the
 * object cached in Start off or on to match. Start must run before any layout call, because the
 * layout methods dereference that cached object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SnowmanController : MonoBehaviour
{
    /// <summary>
    /// Cached in Start. Its active state stays as the last layout method that ran left it.
    /// </summary>
    GameObject m_GarasuObj;
    /// <summary>
    /// Assigned in the Inspector, where the serialized length replaces the size given here.
    /// SetSnowmanHare writes indexes 0 to 2 directly, so the array needs at least three non-null
    /// elements.
    /// </summary>
    public GameObject[] m_SnowmanHareObj = new GameObject[3];
    /// <summary>
    /// SetSnowmanYuki writes indexes 0 to 3, so at least four non-null elements are needed.
    /// </summary>
    public GameObject[] m_SnowmanYukiObj = new GameObject[4];
    /// <summary>
    /// SetSnowmanArashi writes indexes 0 to 4, so at least five non-null elements are needed.
    /// </summary>
    public GameObject[] m_SnowmanArashiObj = new GameObject[5];


    // Start is called before the first frame update
    void Start()
    {
        // FindWithTag and Transform.Find return null when nothing matches, so this line throws if
        // the tagged object or its named child is absent.
        m_GarasuObj = GameObject.FindWithTag("RoomController").transform.Find("okinaMadogarasu").gameObject;
    }

    private void DispSnowman()
    {
        // Every group is hidden first, so at most one group is visible afterwards. A snow value
        // that matches none of the three cases leaves all groups hidden.
        SetActiveSnowmanHare(false);
        SetActiveSnowmanYuki(false);
        SetActiveSnowmanArashi(false);

        // On floor 2 all groups stay hidden. SetSnowmanPos still goes on to position the current
        // group and toggle m_GarasuObj.
        if (ApplicationController.floor == 2)
        {
            return;
        }

        if (ApplicationController.snow == Const.Snow.HARE)
        {
            SetActiveSnowmanHare(true);
        }
        else if (ApplicationController.snow == Const.Snow.YUKI)
        {
            SetActiveSnowmanYuki(true);
        }
        else if (ApplicationController.snow == Const.Snow.ARASHI)
        {
            SetActiveSnowmanArashi(true);
        }

    }
    private void SetActiveSnowmanHare(bool _active)
    {
        // Loops over the full array length, so every slot must be assigned. A null slot throws
        // before the later slots are toggled.
        for (int i = 0; i < m_SnowmanHareObj.Length; i++)
        {
            m_SnowmanHareObj[i].SetActive(_active);
        }
    }
    private void SetActiveSnowmanYuki(bool _active)
    {
        for (int i = 0; i < m_SnowmanYukiObj.Length; i++)
        {
            m_SnowmanYukiObj[i].SetActive(_active);
        }
    }

    private void SetActiveSnowmanArashi(bool _active)
    {
        for (int i = 0; i < m_SnowmanArashiObj.Length; i++)
        {
            m_SnowmanArashiObj[i].SetActive(_active);
        }
    }

    void SetSnowmanPos(int _screenNo)
    {
        // Visibility is settled first, from the same snow value that picks the layout below.
        DispSnowman();

        if (ApplicationController.snow == Const.Snow.HARE)
        {
            SetSnowmanHare(_screenNo);
        }
        else if (ApplicationController.snow == Const.Snow.YUKI)
        {
            SetSnowmanYuki(_screenNo);
        }
        else if (ApplicationController.snow == Const.Snow.ARASHI)
        {
            SetSnowmanArashi(_screenNo);
        }
    }
    void SetSnowmanHare(int _screenNo)
    {
        // SCREEN_210 gets its own positions with scale 120 and shadows off. Any other screen
        // number gets scale 80 and shadows on, so the SCREEN_210 figures are 1.5 times larger.
        if (_screenNo == Const.ScreenNo.SCREEN_210)
        {
            m_GarasuObj.SetActive(false);

            m_SnowmanHareObj[0].transform.localPosition = new Vector3(-14.73f, 0.51f, -3.73f);
            m_SnowmanHareObj[1].transform.localPosition = new Vector3(-14.73f, 0.36f, -0.38f);
            m_SnowmanHareObj[2].transform.localPosition = new Vector3(-15.39f, 0.76f, 3.6f);
            for (int i = 0; i < m_SnowmanHareObj.Length; i++)
            {
                m_SnowmanHareObj[i].transform.localScale = new Vector3(120.0f, 120.0f, 120.0f);
                // Each object needs a MeshRenderer. Both branches set the shadow mode explicitly,
                // so leaving SCREEN_210 turns shadows back on.
                m_SnowmanHareObj[i].GetComponent<MeshRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            }
        }
        else
        {
            m_GarasuObj.SetActive(true);

            m_SnowmanHareObj[0].transform.localPosition = new Vector3(-16.91f, 0.35f, -3.22f);
            m_SnowmanHareObj[1].transform.localPosition = new Vector3(-16.91f, 0.29f, -0.74f);
            m_SnowmanHareObj[2].transform.localPosition = new Vector3(-17.16f, 0.65f, 2.03f);
            for (int i = 0; i < m_SnowmanHareObj.Length; i++)
            {
                m_SnowmanHareObj[i].transform.localScale = new Vector3(80.0f, 80.0f, 80.0f);
                m_SnowmanHareObj[i].GetComponent<MeshRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;

            }
        }
    }
    void SetSnowmanYuki(int _screenNo)
    {
        // Scale is 100 for SCREEN_210 against 60 elsewhere, about 1.67 times larger. Unlike
        // SetSnowmanHare, this method leaves the shadow casting mode unchanged.
        if (_screenNo == Const.ScreenNo.SCREEN_210)
        {
            m_GarasuObj.SetActive(false);

            m_SnowmanYukiObj[0].transform.localPosition = new Vector3(-13.64f, 0.47f, -3.94f);
            m_SnowmanYukiObj[1].transform.localPosition = new Vector3(-13.61f, 0.37f, -1.77f);
            m_SnowmanYukiObj[2].transform.localPosition = new Vector3(-14.18f, 0.72f, 0.74f);
            m_SnowmanYukiObj[3].transform.localPosition = new Vector3(-13.23f, 0.71f, 3.6f);
            for (int i = 0; i < m_SnowmanYukiObj.Length; i++)
            {
                m_SnowmanYukiObj[i].transform.localScale = new Vector3(100.0f, 100.0f, 100.0f);
            }

        }
        else
        {
            m_GarasuObj.SetActive(true);

            m_SnowmanYukiObj[0].transform.localPosition = new Vector3(-13.64f, 0.24f, -3.94f);
            m_SnowmanYukiObj[1].transform.localPosition = new Vector3(-13.61f, 0.17f, -2.1f);
            m_SnowmanYukiObj[2].transform.localPosition = new Vector3(-14.06f, 0.48f, 0.02f);
            m_SnowmanYukiObj[3].transform.localPosition = new Vector3(-14.1f, 0.38f, 2.36f);
            for (int i = 0; i < m_SnowmanYukiObj.Length; i++)
            {
                m_SnowmanYukiObj[i].transform.localScale = new Vector3(60.0f, 60.0f, 60.0f);
            }
        }
    }
    void SetSnowmanArashi(int _screenNo)
    {
        // Scale is 70 for SCREEN_210 against 50 elsewhere, a factor of 1.4. The x positions are
        // the same in both layouts; only y and z differ.
        if (_screenNo == Const.ScreenNo.SCREEN_210)
        {
            m_GarasuObj.SetActive(false);

            m_SnowmanArashiObj[0].transform.localPosition = new Vector3(-12.45f, 0.38f, -4.12f);
            m_SnowmanArashiObj[1].transform.localPosition = new Vector3(-11.1f, 0.19f, -2.52f);
            m_SnowmanArashiObj[2].transform.localPosition = new Vector3(-11.69f, 0.53f, -0.54f);
            m_SnowmanArashiObj[3].transform.localPosition = new Vector3(-12.29f, 0.49f, 2.14f);
            m_SnowmanArashiObj[4].transform.localPosition = new Vector3(-10.24f, 0.22f, 3.75f);
            for (int i = 0; i < m_SnowmanArashiObj.Length; i++)
            {
                m_SnowmanArashiObj[i].transform.localScale = new Vector3(70.0f, 70.0f, 70.0f);
            }

        }
        else
        {
            // Every layout branch sets m_GarasuObj, so it is hidden only while the last layout
            // applied was for SCREEN_210.
            m_GarasuObj.SetActive(true);

            m_SnowmanArashiObj[0].transform.localPosition = new Vector3(-12.45f, 0.16f, -4.12f);
            m_SnowmanArashiObj[1].transform.localPosition = new Vector3(-11.1f, 0.19f, -2.69f);
            m_SnowmanArashiObj[2].transform.localPosition = new Vector3(-11.69f, 0.33f, -1.05f);
            m_SnowmanArashiObj[3].transform.localPosition = new Vector3(-12.29f, 0.33f, 0.94f);
            m_SnowmanArashiObj[4].transform.localPosition = new Vector3(-10.24f, 0.22f, 2.39f);
            for (int i = 0; i < m_SnowmanArashiObj.Length; i++)
            {
                m_SnowmanArashiObj[i].transform.localScale = new Vector3(50.0f, 50.0f, 50.0f);
            }
        }
    }

}
