namespace Brimeto.Types
{
    /// <summary>
    /// Outcome of the last ParseBinaryStream call. The generated classes name the two outcomes in
    /// many ways; every success name is 1 and every failure name is 2. 0 means not parsed yet.
    /// </summary>
    internal enum ParsedStatus
    {
        Complete = 1, Parsed = 1, Success = 1, Ok = 1, OK = 1, eOK = 1, SUCCESS = 1, DONE = 1, ParseSucess = 1, Done = 1,
        PARSED_OK = 1, ParseSucceeded = 1, ParseSuccess = 1, YES = 1, PARSED = 1, ParsingCompleted = 1, INT_FULLY_PARSED = 1,
        FullyParsed = 1, Completed = 1, Succeded = 1, ParsedSuccess = 1, ParsedGood = 1, kOK = 1, ParsingOK = 1,
        ParsingSuccessful = 1, Good = 1, Succeeded = 1,

        Failed = 2, Error = 2, ParseError = 2, ParseFailed = 2, FAILED = 2, ParsedBad = 2, Failure = 2, ErrorWhileParsing = 2,
        CompleteWithExceptions = 2, eFailed = 2, FAIL = 2, NotParsed = 2, FailedParse = 2, CorrectlyNotParsed = 2,
        PARSED_ERROR = 2, CorruptData = 2, Bad = 2, NoSupport = 2, ErrorOccured = 2, ParseFailure = 2, NOT_PARSED = 2,
        INT_ERROR_PARSED = 2, Exception = 2, ParsedFail = 2, ERROR = 2, ParsedWithException = 2, kFormatError = 2,
        ParsingError = 2, ParsingFailed = 2, RawDataOK = 2
    }
}
