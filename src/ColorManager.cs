/*
 * Tints four shared materials with two random opaque colours, then picks a new pair every 60
 * seconds for as long as this component runs. Start sets the first pair and starts ChangeColor_1.
 * ChangeColor_1 and ChangeColor_2 each wait, recolour, then start the other, so the chain never
 * ends on its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ColorManager : MonoBehaviour
{
    public Material wall_0;
    public Material wall_1;
    public Material huddle;
    public Material huddle_10;
    Color color_0;
    Color color_1;
    // Start is called before the first frame update
    void Start()
    {
        color_0 = new Color(Random.value, Random.value, Random.value, 1);
        color_1 = new Color(Random.value, Random.value, Random.value, 1);
        // wall_0 and huddle_10 take color_0 while wall_1 and huddle take color_1, so each hurdle
        // material matches the opposite wall.
        wall_0.color = color_0;
        wall_1.color = color_1;
        huddle.color = color_1;
        huddle_10.color = color_0;

        StartCoroutine(ChangeColor_1(60));
    }

    IEnumerator ChangeColor_1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        color_0 = new Color(Random.value, Random.value, Random.value, 1);
        color_1 = new Color(Random.value, Random.value, Random.value, 1);
        wall_0.color = color_0;
        wall_1.color = color_1;
        huddle.color = color_1;
        huddle_10.color = color_0;
        StartCoroutine(ChangeColor_2(60));
    }

    IEnumerator ChangeColor_2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        color_0 = new Color(Random.value, Random.value, Random.value, 1);
        color_1 = new Color(Random.value, Random.value, Random.value, 1);
        wall_0.color = color_0;
        wall_1.color = color_1;
        huddle.color = color_1;
        huddle_10.color = color_0;
        StartCoroutine(ChangeColor_1(60));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
