namespace Common_Method
{
    /// <summary>The lines of a progress form: the step's header text followed by what happened.</summary>
    public static class CombineString
    {
        public static string StartMessageForProgressBar(string header)
        {
            return header + "Start";
        }

        public static string FinishedMessageForProgressBar(string header)
        {
            return header + "Finished";
        }

        public static string ExceptionForProgressBar(string header, string message)
        {
            return header + "Error: " + message;
        }
    }
}
