namespace ElreTia
{
    public class cThunderbirdMailAttachment : cAttachment
    {
    }
}
