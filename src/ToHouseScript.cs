/*
 * Any object tagged Player entering this 2D trigger starts loading the House scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToHouseScript : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            SceneManager.LoadSceneAsync("House");
        }
    }
}
