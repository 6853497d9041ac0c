/*
 * Shape of the quiz file: entries, each holding a fact, question and answers.
 */
using System;

[Serializable]
public class JsonTest
{
    public Questions[] Data;

    [Serializable]
    public class Questions
    {
        public string Fact;
        public string Question;
        public string[] Ansvers;
    }
}
