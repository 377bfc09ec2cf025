namespace Obsalin.Helper
{
    public class Log
    {
        public string Message { get; set; }
    }
}
