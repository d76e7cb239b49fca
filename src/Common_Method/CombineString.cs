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

        // A value the printer holds that the item cannot show, e.g. "Data error: Print darkness: 99".
        public static string ErrorDataForProgressBar(string itemName, string value)
        {
            return "Data error: " + itemName + " " + value;
        }
    }
}
