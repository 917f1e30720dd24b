/*
 * Leaves all three hooks empty, so its pages change no scene objects.
 */
using UnityEngine;
using DG.Tweening;

public class Answer5 : AnswerBase {


	protected override void BackUpGameObjectState() {
	}
		
	
	protected override void SetObjectState() {
	}

	protected override void RestoreGameObject() {
	}
}
