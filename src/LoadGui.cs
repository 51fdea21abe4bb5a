/*
 * Downloads an image from url when the object starts and shows it on the RawImage, falling back to
 * defaultimage if the request reports an error.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LoadGui : MonoBehaviour
{

    public string url;
    public Texture defaultimage;
    private IEnumerator Start()
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {

            GetComponent<RawImage>().texture = defaultimage;

        }
        else
        {
            GetComponent<RawImage>().texture = www.texture;

        }
    }
}
