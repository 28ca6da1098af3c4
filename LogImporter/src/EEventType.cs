/*
 * Two enums that give event kinds and song error kinds fixed numeric codes.
 */
namespace LogImporter
{
    public enum EventType
    {
        Start = 200,
        End = 201,
        Stop = 202,
        SongErrorReport = 500,
    }

    public enum SongErrorType
    {
        NijePronadjena = 204,
        /// <summary>
        /// Same value 500 as EventType.SongErrorReport, but the two enums are separate types.
        /// </summary>
        Ostalo = 500,
        Modulacija = 501,
        Markeri = 502,
        Podaci = 503,
        Duplikat = 504,
    }
    
}
