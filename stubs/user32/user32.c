/* Stands in for the two user32.dll calls the start path makes (WindowMessaging.WindowMessages) where no Windows desktop exists.
   RegisterWindowMessage gives every name one id in 0xC000-0xFFFF, the same in every process; the message filter lets all through. */
int RegisterWindowMessage(const char *s)
{
    unsigned h = 2166136261u;
    while (s && *s) h = (h ^ (unsigned char)*s++) * 16777619u;
    return 0xC000 + (int)(h % 0x4000);
}

int ChangeWindowMessageFilter(int msg, int flag)
{
    return 1;
}
