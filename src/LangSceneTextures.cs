/*
 * Holds inspector-assigned textures: ten digit textures, plain and blurred left and right arrows,
 * an X texture, and per-language arrays for English, Brazilian Portuguese and Spanish.
 */
using UnityEngine;

public class LangSceneTextures : MonoBehaviour 
{
    public Texture2D[] nums = new Texture2D[10];
    public Texture2D  texRArrow, texLArrow, texRArrowBlur, 
                      texLArrowBlur, 
                      texX;
    //english
    public Texture2D[] english = new Texture2D[4];
    public Texture2D[] texContinueEng;
    public Texture2D[] resoEnglish;
    //brazilian portuguese
    public Texture2D[] brazilianPortuguese = new Texture2D[4];
    public Texture2D[] texContinueBrPor;
    public Texture2D[] resoBrasilPort;
    //spanish
    public Texture2D[] spanish = new Texture2D[4];
    public Texture2D[] texContinueSpa;
    public Texture2D[] resoSpanish;

}
