/*
 * Button handlers that load a scene by name: the first opens "SelectScene" and the second opens
 * "ManualScene".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleSceneManager : MonoBehaviour
{
    public void OnClickButtom1()
    {
        SceneManager.LoadScene("SelectScene");
    }
    public void OnClickButtom2()
    {
        SceneManager.LoadScene("ManualScene");
    }

}
