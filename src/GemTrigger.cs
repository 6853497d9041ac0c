using UnityEngine;

public class GemTrigger : MonoBehaviour
{
    public static int gem;
    [SerializeField]
    private TesterFromJS tester;

    /// <summary>
    /// Only the collider tagged Player collects the gem; the panel shows a new fact.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            gem++;
            gameObject.SetActive(false);
            tester.gameObject.SetActive(true);
            tester.changeFact();
        }
    }
}
