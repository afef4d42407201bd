/*
 * Stand-in for Windows' Audio Compression Manager, Msacm32.dll, for Mono on Linux.
 * It exports only the ACM functions that NAudio's Mp3FileReader calls, and hands the MP3 frames
 * it is given to libmpg123, which decodes them into 16-bit PCM at the source's rate and channels.
 * The project's build compiles it to a file named Msacm32.dll next to the program.
 */
#include <mpg123.h>
#include <stdint.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_ERROR 1
#define MMSYSERR_NOMEM 7
#define ACMERR_NOTPOSSIBLE 512
#define WAVE_FORMAT_PCM 1
#define WAVE_FORMAT_MPEGLAYER3 0x55
#define ACM_STREAMOPENF_QUERY 0x1
#define ACM_STREAMSIZEF_DESTINATION 0x1
#define ACM_STREAMCONVERTF_START 0x10
#define ACMSTREAMHEADER_STATUSF_DONE 0x10000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x20000

#pragma pack(push, 2)
typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct {
    uint32_t cbStruct;
    uint32_t fdwStatus;
    void *dwUser;
    unsigned char *pbSrc;
    uint32_t cbSrcLength;
    uint32_t cbSrcLengthUsed;
    void *dwSrcUser;
    unsigned char *pbDst;
    uint32_t cbDstLength;
    uint32_t cbDstLengthUsed;
    void *dwDstUser;
} ACMSTREAMHEADER;

typedef struct {
    mpg123_handle *decoder;
    uint32_t sourceBytesPerSec;
    uint32_t destBytesPerSec;
} AcmStream;

int acmFormatSuggest(void *driver, const WAVEFORMATEX *source, WAVEFORMATEX *dest, uint32_t destSize, uint32_t flags) {
    if (source->wFormatTag != WAVE_FORMAT_MPEGLAYER3 || destSize < sizeof(WAVEFORMATEX)) {
        return ACMERR_NOTPOSSIBLE;
    }

    dest->wFormatTag = WAVE_FORMAT_PCM;
    dest->nChannels = source->nChannels;
    dest->nSamplesPerSec = source->nSamplesPerSec;
    dest->wBitsPerSample = 16;
    dest->nBlockAlign = source->nChannels * 2;
    dest->nAvgBytesPerSec = source->nSamplesPerSec * dest->nBlockAlign;
    dest->cbSize = 0;
    return MMSYSERR_NOERROR;
}

int acmStreamOpen(AcmStream **stream, void *driver, const WAVEFORMATEX *source, const WAVEFORMATEX *dest, void *filter, void *callback, void *instance, uint32_t flags) {
    if (source->wFormatTag != WAVE_FORMAT_MPEGLAYER3 || dest->wFormatTag != WAVE_FORMAT_PCM || dest->wBitsPerSample != 16
            || dest->nChannels != source->nChannels || dest->nSamplesPerSec != source->nSamplesPerSec) {
        return ACMERR_NOTPOSSIBLE;
    }

    if (flags & ACM_STREAMOPENF_QUERY) {
        return MMSYSERR_NOERROR;
    }

    AcmStream *opened = calloc(1, sizeof(AcmStream));
    if (opened == NULL || (opened->decoder = mpg123_new(NULL, NULL)) == NULL) {
        free(opened);
        return MMSYSERR_NOMEM;
    }

    // Every frame handed in is decoded in full, as the ACM does, so gapless trimming is off.
    mpg123_param(opened->decoder, MPG123_REMOVE_FLAGS, MPG123_GAPLESS, 0);
    mpg123_param(opened->decoder, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
    mpg123_format_none(opened->decoder);
    mpg123_format(opened->decoder, source->nSamplesPerSec, source->nChannels == 1 ? MPG123_MONO : MPG123_STEREO, MPG123_ENC_SIGNED_16);
    mpg123_open_feed(opened->decoder);
    opened->sourceBytesPerSec = source->nAvgBytesPerSec > 0 ? source->nAvgBytesPerSec : 1;
    opened->destBytesPerSec = dest->nAvgBytesPerSec;
    *stream = opened;
    return MMSYSERR_NOERROR;
}

int acmStreamSize(AcmStream *stream, uint32_t input, uint32_t *output, uint32_t flags) {
    if (flags & ACM_STREAMSIZEF_DESTINATION) {
        *output = (uint64_t)input * stream->sourceBytesPerSec / stream->destBytesPerSec;
    } else {
        // Room for one more decoded frame, since a frame's output may be left from the last call.
        *output = (uint64_t)input * stream->destBytesPerSec / stream->sourceBytesPerSec + mpg123_outblock(stream->decoder);
    }

    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(AcmStream *stream, ACMSTREAMHEADER *header, uint32_t flags) {
    header->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(AcmStream *stream, ACMSTREAMHEADER *header, uint32_t flags) {
    header->fdwStatus &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamReset(AcmStream *stream, uint32_t flags) {
    mpg123_close(stream->decoder);
    return mpg123_open_feed(stream->decoder) == MPG123_OK ? MMSYSERR_NOERROR : MMSYSERR_ERROR;
}

/*
 * All source bytes are fed to the decoder. What does not fit into the destination buffer stays in
 * the decoder and comes out on the next call.
 */
int acmStreamConvert(AcmStream *stream, ACMSTREAMHEADER *header, uint32_t flags) {
    size_t used = 0;
    size_t done;
    int result;

    if ((flags & ACM_STREAMCONVERTF_START) && acmStreamReset(stream, 0) != MMSYSERR_NOERROR) {
        return MMSYSERR_ERROR;
    }

    if (mpg123_feed(stream->decoder, header->pbSrc, header->cbSrcLength) != MPG123_OK) {
        return MMSYSERR_ERROR;
    }

    do {
        result = mpg123_read(stream->decoder, header->pbDst + used, header->cbDstLength - used, &done);
        used += done;
    } while (used < header->cbDstLength && (result == MPG123_NEW_FORMAT || (result == MPG123_OK && done > 0)));

    if (result != MPG123_OK && result != MPG123_NEW_FORMAT && result != MPG123_NEED_MORE) {
        return MMSYSERR_ERROR;
    }

    header->cbSrcLengthUsed = header->cbSrcLength;
    header->cbDstLengthUsed = used;
    header->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}

int acmStreamClose(AcmStream *stream, uint32_t flags) {
    mpg123_delete(stream->decoder);
    free(stream);
    return MMSYSERR_NOERROR;
}
