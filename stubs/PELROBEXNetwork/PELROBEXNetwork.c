/*
 * Stand-in for the native PELROBEXNetwork.dll that PELROBEXNetworkDotNet calls through
 * DllImport: the nine exported functions, with the request and response layouts of its
 * RPCRequestInfo and RPCResponseInfo.
 *
 * SendRPCRequest opens a TCP connection to the request's server address and port and sends, each
 * as a 4-byte big-endian length followed by that many bytes: the method text, the request id (as
 * decimal text), the auth token, the client type (as decimal text), the JSON payload, the upload's
 * file name and the file's content (both empty when there is no file). The server answers with a
 * 4-byte big-endian status, then the payload and the error message in the same framing.
 *
 * Left out: the server's RSA public key (no encryption is done) and the temp directory (nothing
 * is cached on disk).
 */
#include <arpa/inet.h>
#include <netdb.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef struct {
    char *m_AuthToken;
    char *m_RPCMethodName;
    uint64_t m_RequestID;
    char *m_TempDirectory;
    char *m_RPCPayload;
    char *m_ServerAddress;
    uint16_t m_ServerPort;
    char *m_ServerRSAPublicKey;
    char *m_FilePath;
    char *m_FileName;
    uint16_t m_ClientType;
} RPCRequestInfo;

typedef struct {
    char *m_Payload;
    uint32_t m_PayloadByteLength;
    char *m_ErrorMessage;
    uint32_t m_ErrorMessageLength;
    uint32_t m_CmdStatus;
} RPCResponseInfo;

/* CmdStatus values of the core library for transport failures. */
enum {
    cmdStat_OK = 0,
    cmdStat_InvalidParameter = 11,
    errorInvalidRequest = 257,
    errorResultNotRecieved = 261,
    errorSocketCreate = 264,
    errorSocketConnect = 265
};

uint32_t GetNetworkAPIVersion(void) { return 1; }

int Init(void) { return 1; }

int Cleanup(void) { return 1; }

char *AllocateStringBuffer(uint32_t length) { return calloc(length ? length : 1, 1); }

void FreeStringBuffer(char *buffer) { free(buffer); }

RPCRequestInfo *CreateRPCRequest(void) { return calloc(1, sizeof(RPCRequestInfo)); }

void FreeRPCRequestInfo(RPCRequestInfo *request)
{
    if (!request) return;
    char *strings[] = { request->m_AuthToken, request->m_RPCMethodName, request->m_TempDirectory,
                        request->m_RPCPayload, request->m_ServerAddress, request->m_ServerRSAPublicKey,
                        request->m_FilePath, request->m_FileName };
    for (size_t i = 0; i < sizeof strings / sizeof strings[0]; ++i) free(strings[i]);
    free(request);
}

void FreeRPCResponseInfo(RPCResponseInfo *response)
{
    if (!response) return;
    free(response->m_Payload);
    free(response->m_ErrorMessage);
    free(response);
}

static int send_all(int fd, const void *data, size_t length)
{
    const char *p = data;
    while (length > 0) {
        ssize_t n = send(fd, p, length, MSG_NOSIGNAL);
        if (n <= 0) return 0;
        p += n;
        length -= (size_t)n;
    }
    return 1;
}

static int recv_all(int fd, void *data, size_t length)
{
    char *p = data;
    while (length > 0) {
        ssize_t n = recv(fd, p, length, 0);
        if (n <= 0) return 0;
        p += n;
        length -= (size_t)n;
    }
    return 1;
}

static int send_field(int fd, const char *data, uint32_t length)
{
    uint32_t prefix = htonl(length);
    return send_all(fd, &prefix, 4) && send_all(fd, data, length);
}

static int send_text(int fd, const char *text) { return send_field(fd, text ? text : "", text ? (uint32_t)strlen(text) : 0); }

static int recv_field(int fd, char **data, uint32_t *length)
{
    uint32_t prefix;
    if (!recv_all(fd, &prefix, 4)) return 0;
    *length = ntohl(prefix);
    *data = malloc(*length ? *length : 1);
    return *data && recv_all(fd, *data, *length);
}

static RPCResponseInfo *fail(RPCResponseInfo *response, uint32_t status, const char *message)
{
    response->m_CmdStatus = status;
    response->m_ErrorMessageLength = (uint32_t)strlen(message);
    response->m_ErrorMessage = malloc(response->m_ErrorMessageLength + 1);
    memcpy(response->m_ErrorMessage, message, response->m_ErrorMessageLength + 1);
    return response;
}

/* Reads the whole file; NULL when it can't be read. */
static char *read_file(const char *path, uint32_t *length)
{
    FILE *file = fopen(path, "rb");
    if (!file) return NULL;
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    fseek(file, 0, SEEK_SET);
    char *content = malloc(size > 0 ? (size_t)size : 1);
    if (content && fread(content, 1, (size_t)size, file) != (size_t)size) {
        free(content);
        content = NULL;
    }
    fclose(file);
    *length = (uint32_t)size;
    return content;
}

static int connect_to(const char *address, uint16_t port)
{
    struct addrinfo hints = { 0 }, *found = NULL;
    char service[8];
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(service, sizeof service, "%u", port);
    if (getaddrinfo(address, service, &hints, &found) != 0) return -1;
    int fd = -1;
    for (struct addrinfo *a = found; a && fd < 0; a = a->ai_next) {
        fd = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
        if (fd >= 0 && connect(fd, a->ai_addr, a->ai_addrlen) != 0) {
            close(fd);
            fd = -1;
        }
    }
    freeaddrinfo(found);
    return fd;
}

RPCResponseInfo *SendRPCRequest(RPCRequestInfo *request)
{
    RPCResponseInfo *response = calloc(1, sizeof(RPCResponseInfo));
    char message[512];
    if (!request || !request->m_RPCMethodName || !request->m_ServerAddress)
        return fail(response, errorInvalidRequest, "The request names no method or server.");

    char *content = NULL;
    uint32_t contentLength = 0;
    if (request->m_FilePath && *request->m_FilePath) {
        content = read_file(request->m_FilePath, &contentLength);
        if (!content) {
            snprintf(message, sizeof message, "Cannot read the file to upload: %s", request->m_FilePath);
            return fail(response, cmdStat_InvalidParameter, message);
        }
    }

    int fd = connect_to(request->m_ServerAddress, request->m_ServerPort);
    if (fd < 0) {
        free(content);
        snprintf(message, sizeof message, "Cannot connect to %s:%u.", request->m_ServerAddress, request->m_ServerPort);
        return fail(response, errorSocketConnect, message);
    }

    char requestID[24], clientType[8];
    snprintf(requestID, sizeof requestID, "%llu", (unsigned long long)request->m_RequestID);
    snprintf(clientType, sizeof clientType, "%u", request->m_ClientType);
    int sent = send_text(fd, request->m_RPCMethodName) && send_text(fd, requestID) &&
               send_text(fd, request->m_AuthToken) && send_text(fd, clientType) &&
               send_text(fd, request->m_RPCPayload) &&
               send_text(fd, content ? (request->m_FileName ? request->m_FileName : "") : NULL) &&
               send_field(fd, content ? content : "", contentLength);
    free(content);

    uint32_t status;
    if (!sent || !recv_all(fd, &status, 4) ||
        !recv_field(fd, &response->m_Payload, &response->m_PayloadByteLength) ||
        !recv_field(fd, &response->m_ErrorMessage, &response->m_ErrorMessageLength)) {
        close(fd);
        free(response->m_Payload);
        free(response->m_ErrorMessage);
        memset(response, 0, sizeof *response);
        return fail(response, errorResultNotRecieved, "The server sent no answer.");
    }
    close(fd);
    response->m_CmdStatus = ntohl(status);
    return response;
}
