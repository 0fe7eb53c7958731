/* Stand-in for KhoiID2.dll, the licence device library FrmMain.Phien_BanMe reads (GetKhoiID2). This machine has no
   such device, so it reports no key: 0. Nothing passes the licence check through it. */
int GetKhoiID2(void)
{
    return 0;
}
