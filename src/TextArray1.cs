using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Types out once whatever text the component held at start.
/// </summary>
public class TextArray1 : MonoBehaviour {

	string message;
	Text textComp;
	public float letterPause = 0.1f;
	void Start()

	{

		// Invoke the actual method to run 0.1 seconds after the object awakens.

		Invoke("StartTyping", 0.1f);

		// As in TextArray, this overrides the Inspector value, so letters appear one per frame.
		letterPause = -1;

	}



	void StartTyping()

	{

		textComp = GetComponent<Text>();

	

		// The text is read here, 0.1 s after Start, so any text set before then is what gets
		// typed.
		message =	textComp.text ;

		// Clear any text already in the UIText element.

		textComp.text = string.Empty;

		StartCoroutine (TypeText ());

	}



	void Update()

	{

	}



	IEnumerator TypeText()

	{

		foreach (char letter in message.ToCharArray())

		{

			textComp.text += letter;

			yield return 0;

			yield return new WaitForSeconds(letterPause);

		}

	}
}
