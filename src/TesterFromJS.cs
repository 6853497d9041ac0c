/*
 * Loads a base64-encoded JSON set of facts into JsonData at Start, then runs a quiz from it. Each
 * changeFact call adds an unused fact to curFacts and shows the entry at GemTrigger.gem minus one.
 * startTest pauses time, asks one of the first five collected facts and places the three answer
 * buttons. result shows the continue button and resumes time.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System;
using TMPro;
using System.Linq;

public class TesterFromJS : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI tmp;
    [SerializeField]
    private TextAsset tester;
    [SerializeField]
    private RectTransform rbtn;
    [SerializeField]
    private RectTransform wbtn1;
    [SerializeField]
    private RectTransform wbtn2;
    [SerializeField]
    private TextMeshProUGUI rtmp;
    [SerializeField]
    private TextMeshProUGUI wtmp1;
    [SerializeField]
    private TextMeshProUGUI wtmp2;
    [SerializeField]
    private RectTransform continueButton;

    private int factsCount;
    private int rndFact;

    public JsonTest JsonData { get; private set; }

    private List<GameObject> buttons = new List<GameObject>();
    private List<Vector3> posvectors = new List<Vector3>();
    private List<JsonTest.Questions> curFacts = new List<JsonTest.Questions>();
    private List<int> rndnumbers = new List<int>();

    private void Start() {
        
        var b64 = File.ReadAllText(Application.dataPath + "/tester.txt");
        // Decodes the file from base64 to bytes, then from UTF-8 to the JSON text that JsonUtility
        // maps onto JsonTest.
        JsonData = JsonUtility.FromJson<JsonTest>(Encoding.UTF8.GetString(Convert.FromBase64String(b64)));
        gameObject.SetActive(false);

        // Three slots 50 units apart, one per answer button in startTest.
        posvectors.Add(new Vector3(0f, -50f, 0f));
        posvectors.Add(new Vector3(0f, -100f, 0f));
        posvectors.Add(new Vector3(0f, -150f, 0f));

        gameObject.transform.localPosition = Vector3.zero;

        factsCount = JsonData.Data.Length;

    }

    /// <summary>
    /// Picks a fact index unused this round; shows the newest one.
    /// </summary>
    public void changeFact() {
        gameObject.transform.localPosition = Vector3.zero;
        rndFact = UnityEngine.Random.Range(0, factsCount);
        // Once every index has been used, the history resets so all facts can be drawn again,
        // while curFacts keeps its entries.
        if (rndnumbers.Count == factsCount) rndnumbers.Clear();
        if(!rndnumbers.Contains(rndFact))
        {
            curFacts.Add(JsonData.Data[rndFact]);
            rndnumbers.Add(rndFact);
        }
        else
        {
            // A repeated index recurses to draw again; with three facts and indices 0 and 2 used,
            // only a draw of 1 ends it.
            changeFact();
        }

        // GemTrigger.gem 1 shows the first fact added.
        tmp.SetText(curFacts[GemTrigger.gem-1].Fact);
        Debug.Log(curFacts[0].Fact);
    }
    public void result() {
        continueButton.gameObject.SetActive(true);
        Time.timeScale = 1;
    }
    public void startTest() {
        rbtn.gameObject.SetActive(true);
        wbtn1.gameObject.SetActive(true);
        wbtn2.gameObject.SetActive(true);
        continueButton.gameObject.SetActive(false);
        rtmp.gameObject.SetActive(true);
        wtmp1.gameObject.SetActive(true);
        wtmp2.gameObject.SetActive(true);

        // Freezes time-scaled updates while answering; result sets the scale back to 1.
        Time.timeScale = 0;

        // Upper bound is exclusive, so asked is 0 to 4 and curFacts needs at least five entries.
        int asked = UnityEngine.Random.Range(0, 5);

        tmp.SetText(curFacts[asked].Question);
        // Answer 0 always goes to rbtn, answers 1 and 2 to wbtn1 and wbtn2.
        rtmp.SetText(curFacts[asked].Ansvers[0]);
        buttons.Clear();
        buttons.Add(rbtn.gameObject);

        wtmp1.SetText(curFacts[asked].Ansvers[1]);
        Debug.Log(curFacts[asked].Ansvers[1]);
        buttons.Add(wbtn1.gameObject);

        wtmp2.SetText(curFacts[asked].Ansvers[2]);
        buttons.Add(wbtn2.gameObject);
        // Only the order of buttons changes, so each button keeps its text but may land in a
        // different slot.
        buttons.Shuffle();
        for (int i = 0; i < 3; i++)
        {
            buttons[i].transform.localPosition = posvectors[i];
        }





    }

}
