using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Cycles through four tips, typing each one out; a new tip starts every 3 seconds.
/// </summary>
public class TextArray : MonoBehaviour {

	string message;
	Text textComp;
	int i;
	public float letterPause = 0.1f;

	string[] text = new string[4];
	void Start()

	{

		// Add them to the arrays.

		text [0] = "Upgrade your Weapons";
		text [1] = "Buy new weapons";
		text [2] = "Spin every 12 hour";
		text [3] = "Get Daily Bonus";
		// Invoke the actual method 0.1 seconds after the object awakens, then every 3 seconds.

		InvokeRepeating ("StartTyping", 0.1f, 3);

		// Setting the pause to -1 overrides any Inspector value, so letters appear one per frame.
		letterPause = -1;

	}



	void StartTyping()

	{

		textComp = GetComponent<Text>();

		// Clear any text already in the UIText element.

		textComp.text = string.Empty;

		// Only values 0 to 3 pick a tip. Because i advances only when typing finishes, a slow tip
		// can be restarted before it completes.
		if (i == 0)

		{

			message = text [0];

		}

		else if (i == 1)

		{

			message = text [1];

		}

		else if (i == 2)

		{

			message = text [2];

		}
		else if (i == 3)

		{

			message =text [3];

		}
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


		// Wraps back to the first tip after the fourth.
		i++;

		if (i == 4) {
			i = 0;
		}
	}
}
