namespace TorveLix
{
    // The type of the unused field facec (AddUser and the other face forms): cropping is done by FaceReg.cutimage.
    class facecut
    {
    }
}
