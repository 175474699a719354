using UnityEngine;
using System;
using System.IO;

public class RW_Config : MonoBehaviour 
{
    private Resolution reso;
    private int entryLength = 2;
    public static bool loadConfig = true;

    void Start()
    {

        if (loadConfig)
        {
            // The path is relative to the process working directory. Only the first entryLength
            // lines are read.
            FileInfo theSourceFile = new FileInfo("config.ini");

            StreamReader reader = theSourceFile.OpenText();

            string text;
            for (int i=1; i <= entryLength; i ++) 
            { 
                text = reader.ReadLine(); 
                string[] entries = new string[2];
                for (int j = 0; j < 2; j++)
                {
                    entries = text.Split(","[0]); 
                }

                Debug.Log(text);

                int parsed;
                int.TryParse(text, out parsed);
                reso.width = (i==0) ? parsed : 0;
                reso.height = (i==1) ? parsed : 0;

            }
        }
        // Cleared even when nothing was read. The static flag outlives scene loads, so later
        // instances never read the file again.
        loadConfig = false;

    }

    void ReadFile()
    {

    }    


    void WriteFile()
    {

    }

}
