namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// Controller system version numbers. Different model families reuse the same numbers, so a
    /// value is only meaningful together with its model. Declaration order is not numeric order,
    /// for example 210 comes before 203 in the FC4A group, so compare values rather than positions.
    /// </summary>
    public class SystemVersion
    {
        /*
        v5.0.230.0,5.0.236.0 (considering Fix before start of Update Man procedure)
        v5.0.240.0(once update Man has started )
        v6.0.00:V2.4.0.0
        v6.0.10:V2.5.*.*
        v6.0.20:V2.7.0.0*/

        public const int FC4A_SYSTEM_VER_100 = 100;
        public const int FC4A_SYSTEM_VER_110 = 110;
        public const int FC4A_SYSTEM_VER_200 = 200;
        public const int FC4A_SYSTEM_VER_210 = 210;
        public const int FC4A_SYSTEM_VER_203 = 203;

        /// <summary>
        /// New in v6
        /// </summary>
        public const int FC4A_SYSTEM_VER_204 = 204;

        public const int FC4A_SYSTEM_VER_202 = 202;
        public const int FC4A_SYSTEM_VER_201 = 201;

        public const int FC5A_BRICK_SYSTEM_VER_100 = 100;
        public const int FC5A_BRICK_SYSTEM_VER_110 = 110;
        public const int FC5A_BRICK_SYSTEM_VER_200 = 200;
        public const int FC5A_BRICK_SYSTEM_VER_210 = 210;
        public const int FC5A_BRICK_SYSTEM_VER_220 = 220;
        public const int FC5A_BRICK_SYSTEM_VER_230 = 230;

        /// <summary>
        /// v6.0.20.0 - v7.2.2.0
        /// </summary>
        public const int FC5A_BRICK_SYSTEM_VER_236 = 236;

        public const int FC5A_BRICK_SYSTEM_VER_240 = 240;

        /// <summary>
        /// New in v6.0.10.0
        /// </summary>
        public const int FC5A_BRICK_SYSTEM_VER_245 = 245;

        /// <summary>
        /// New in v6.0.20.0 - v7.2.2.0
        /// </summary>
        public const int FC5A_BRICK_SYSTEM_VER_246 = 246;

        public const int FC5A_BOOK_SYSTEM_VER_100 = 100;
        public const int FC5A_BOOK_SYSTEM_VER_110 = 110;
        public const int FC5A_BOOK_SYSTEM_VER_200 = 200;
        public const int FC5A_BOOK_SYSTEM_VER_210 = 210;
        public const int FC5A_BOOK_SYSTEM_VER_220 = 220;
        public const int FC5A_BOOK_SYSTEM_VER_230 = 230;

        /// <summary>
        /// v6.0.00.0 -  v7.2.2.0
        /// </summary>
        public const int FC5A_BOOK_SYSTEM_VER_236 = 236;

        public const int FC5A_BOOK_SYSTEM_VER_240 = 240;

        /// <summary>
        /// New in v6.00.10.0
        /// </summary>
        public const int FC5A_BOOK_SYSTEM_VER_245 = 245;

        /// <summary>
        /// New in v6.02
        /// </summary>
        public const int FC5A_BOOK_SYSTEM_VER_246 = 246;

        public const int FC5A_D12_SYSTEM_VER_100 = 100;
        public const int FC5A_D12_SYSTEM_VER_117 = 117;
        public const int FC5A_D12_SYSTEM_VER_120 = 120;
       
        
        /// <summary>
        /// New in v6.0.20.0
        /// </summary>
        public const int FC5A_D12_SYSTEM_VER_123 = 123;

        /// <summary>
        /// New in v7.2.0.0
        /// </summary>
        public const int FC5A_D12_SYSTEM_VER_130 = 130;

        /// <summary>
        /// New in v7.2.0.0
        /// </summary>
        public const int FC5A_D12_SYSTEM_VER_131 = 131;

        /// <summary>
        /// Lower bound, compared against a system version; 231 equals FT1A_SYSTEM_VER_231 and
        /// FC6A_SYSTEM_VER_231 but those belong to other families.
        /// </summary>
        public const int MIN_SYS_VER_FOR_M16C65CPU = 231;

        public const int FT1A_SYSTEM_VER_100 = 100;
        
        public const int FT1A_SYSTEM_VER_110 = 110;
        
        public const int FT1A_SYSTEM_VER_200 = 200;
        
        /// <summary>
        /// v6.0 -From this version packets downloaded for OS 3.0
        /// </summary>
        public const int FT1A_SYSTEM_VER_202 = 202;
        
        public const int FT1A_SYSTEM_VER_203 = 203;
        
        public const int FT1A_SYSTEM_VER_210 = 210;

        /// <summary>
        /// New in v6.0.20.0
        /// </summary>
        public const int FT1A_SYSTEM_VER_231 = 231;
        
        public const int FT1A_SYSTEM_VER_240 = 240;

        /// <summary>
        /// A separate number range from the other FT1A versions, starting at 400.
        /// </summary>
        public const int FT1A_TOUCH_SYSTEM_VER_400 = 400;

        /// <summary>
        /// New in v6.0.20.0
        /// </summary>
        public const int FC6A_SYSTEM_VER_101 = 101;

        /// <summary>
        ///  New in v6.0.20.0
        /// </summary>
        public const int FC6A_SYSTEM_VER_102 = 102;

        /// <summary>
		/// New in v6.0.20.0
		/// </summary>
        public const int FC6A_SYSTEM_VER_231 = 231;

        /// <summary>
        /// New in v6.0.20.0
        /// </summary>
        public const int FC6A_SYSTEM_VER_232 = 232;
      
        /// <summary>
        /// New in v6.0.20.0
        /// </summary>
        public const int FC6A_SYSTEM_VER_240 = 240;

        /// <summary>
        /// New in v7.0
        /// </summary>
        public const int FC6APLUS_SYSTEM_VER_100 = 100;

        /// <summary>
        /// New in v7.0
        /// </summary>
        public const int FC6ABOOK_SYSTEM_VER_191 = 191;

        /// <summary>
        /// New in v7.0
        /// </summary>
        public const int FC6ABOOK_SYSTEM_VER_200 = 200;
    }
}
