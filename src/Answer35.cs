/*
 * Sets up a four-page hint on four objects under LoftUnBake. Their positions and active flags are
 * recorded first, each page hands KikoriController a pair of arrays, and closing puts the recorded
 * values back.
 */
using UnityEngine;
using DG.Tweening;

public class Answer35 : AnswerBase {

	private KikoriController kikoriController;

	private GameObject[] m_KikoriObj = new GameObject[4];
	private Vector3[] m_KikoriPos = new Vector3[4];
	private bool[] m_KikoriActive = new bool[4];

	//----------

	protected override void BackUpGameObjectState() {
		GameObject RoomControllerObj = GameObject.FindWithTag("RoomController");

		m_KikoriObj[0] = RoomControllerObj.transform.Find("LoftUnBake/item_set_kikori_pink").gameObject;
		m_KikoriObj[1] = RoomControllerObj.transform.Find("LoftUnBake/item_set_kikori_midori").gameObject;
		m_KikoriObj[2] = RoomControllerObj.transform.Find("LoftUnBake/item_set_kikori_mizu").gameObject;
		m_KikoriObj[3] = RoomControllerObj.transform.Find("LoftUnBake/item_set_kikori_orange").gameObject;

		for(int i=0;i<m_KikoriObj.Length;i++) {
			m_KikoriPos[i] = m_KikoriObj[i].transform.localPosition;
		}
		for(int i=0;i<m_KikoriActive.Length;i++) {
			m_KikoriActive[i] = m_KikoriObj[i].activeSelf;
		}


		kikoriController = RoomControllerObj.GetComponent<KikoriController>();
	}


	protected override void SetObjectState() {
		switch (m_PageNo+1) {
		case 1:
			// The first array is all zeros from new int[4]. The second gains one nonzero entry per
			// page, so page 4 passes {1, 2, 3, 4}.
			kikoriController.SetKikori(new int[4], new int[] {	0, 0, 3, 0});
			break;
		case 2:
			kikoriController.SetKikori(new int[4], new int[] {	1, 0, 3, 0});
			break;
		case 3:
			kikoriController.SetKikori(new int[4], new int[] {	1, 2, 3, 0});
			break;
		case 4:
			kikoriController.SetKikori(new int[4], new int[] {	1, 2, 3, 4});
			break;
		}
	}


	/// <summary>
	/// Writes back each object's recorded position and active flag, in the same index order as the
	/// backup.
	/// </summary>
	protected override void RestoreGameObject() {
		for(int i=0;i<m_KikoriObj.Length;i++) {
			m_KikoriObj[i].transform.localPosition = m_KikoriPos[i];
			m_KikoriObj[i].SetActive(m_KikoriActive[i]);
		}
	}
}
