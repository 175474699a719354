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

        if (loadConfig && File.Exists("config.ini"))
        {
            // The path is relative to the process working directory. Only the first entryLength
            // lines are read: the first value of the first is the width, of the second the height.
            FileInfo theSourceFile = new FileInfo("config.ini");

            StreamReader reader = theSourceFile.OpenText();

            string text;
            for (int i=0; i < entryLength; i ++) 
            { 
                text = reader.ReadLine(); 
                if (text == null)
                    break;
                string[] entries = text.Split(","[0]);

                Debug.Log(text);

                int parsed;
                int.TryParse(entries[0], out parsed);
                reso.width = (i==0) ? parsed : reso.width;
                reso.height = (i==1) ? parsed : reso.height;

            }
            reader.Close();
        }
        // Cleared even when nothing was read or there is no file. The static flag outlives scene
        // loads, so later instances never read the file again.
        loadConfig = false;

    }

    void ReadFile()
    {

    }    


    void WriteFile()
    {

    }

}
