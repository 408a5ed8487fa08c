/*
 * Stand-in for the native XnpClient transport library (libXnpClient.so) that
 * Brimeto.Xnp.XnpClient.Interop.XnpClientApi calls. Only the functions the managed code calls
 * are here. A link is a TCP connection to the instrument; every message travels as one XNP
 * package: the 14-byte XnpHeader (core version u8, package type u8, to u16, from u16, size u16,
 * counter u16, checksum u32, little-endian; checksum not used) followed by `size` bytes of FI
 * message. After connecting, the client sends an empty package from its previous address (0 the
 * first time); the instrument answers with an empty package addressed to the client address it
 * gives. A request carries a counter that its response repeats; packages with counter 0 are
 * events. A link that drops (the TCP connection closes) is reconnected in the background; the
 * connect callback reports 0 when it goes down and the client address when it is back. Cirronet radio links need a radio
 * modem and are refused (NotConnected).
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

enum { Ok = 0, Error = 1, InvalidPointer = 2, InvalidLink = 3, NotConnected = 4, InvalidParameter = 5, WrongAddress = 7, AllocationError = 8 };

#define HEADER_SIZE 14
#define MAX_PAYLOAD 65535
#define MAX_CONNECTIONS 64

typedef void (*EventCallback)(uint32_t address, int length, const uint8_t *buffer);
typedef void (*ConnectCallback)(uint32_t address);
typedef void (*RawCallback)(int length, const uint8_t *buffer);
typedef int (*TraceActiveCallback)(uint32_t reserved, uint16_t channelFlags);
typedef void (*TraceEventCallback)(uint32_t channel, uint16_t channelFlags, int length, const uint8_t *buffer);

typedef struct
{
    char host[256];
    char port[16];
    int fd;
    int running;
    int activated;
    uint16_t address;
    uint8_t coreVersion;
    EventCallback eventCallback;
    ConnectCallback connectCallback;
    RawCallback rawReceive;
    RawCallback rawSend;
    TraceActiveCallback traceActive;
    TraceEventCallback traceEvent;
    pthread_t thread;
    pthread_mutex_t mutex;
    pthread_mutex_t writeMutex;
    pthread_cond_t changed;
    uint16_t counter;
    uint16_t pending;
    uint8_t *response;
    int responseLength;
    int responseReady;
    uint32_t connections[MAX_CONNECTIONS];
    int connectionCount;
} Link;

static void put16(uint8_t *p, uint16_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); }
static uint16_t get16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }

static int readAll(int fd, uint8_t *buffer, int length)
{
    for (int done = 0; done < length;)
    {
        ssize_t n = recv(fd, buffer + done, (size_t)(length - done), 0);
        if (n <= 0)
        {
            if (n < 0 && errno == EINTR)
                continue;
            return -1;
        }
        done += (int)n;
    }
    return 0;
}

/* Writes one package; returns Ok or NotConnected. */
static int sendPackage(Link *link, uint16_t to, uint16_t counter, const uint8_t *payload, int length)
{
    uint8_t *package = malloc((size_t)HEADER_SIZE + (size_t)length);
    if (package == NULL)
        return AllocationError;
    memset(package, 0, HEADER_SIZE);
    package[0] = link->coreVersion;
    package[1] = 1; /* PackageType.Xnp */
    put16(package + 2, to);
    put16(package + 4, link->address);
    put16(package + 6, (uint16_t)length);
    put16(package + 8, counter);
    if (length > 0)
        memcpy(package + HEADER_SIZE, payload, (size_t)length);

    int result = NotConnected;
    pthread_mutex_lock(&link->writeMutex);
    int fd = link->fd;
    if (fd >= 0 && send(fd, package, (size_t)(HEADER_SIZE + length), MSG_NOSIGNAL) == HEADER_SIZE + length)
        result = Ok;
    pthread_mutex_unlock(&link->writeMutex);
    if (result == Ok && link->rawSend != NULL)
        link->rawSend(HEADER_SIZE + length, package);
    free(package);
    return result;
}

static int openSocket(Link *link)
{
    struct addrinfo hints, *found = NULL;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(link->host, link->port, &hints, &found) != 0)
        return -1;
    int fd = -1;
    for (struct addrinfo *ai = found; ai != NULL && fd < 0; ai = ai->ai_next)
    {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd >= 0 && connect(fd, ai->ai_addr, ai->ai_addrlen) != 0)
        {
            close(fd);
            fd = -1;
        }
    }
    freeaddrinfo(found);
    if (fd >= 0)
    {
        int one = 1;
        struct timeval handshake = { 5, 0 };
        setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
        setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &handshake, sizeof handshake);
    }
    return fd;
}

/* Connects, says hello and takes the client address from the answer. */
static int linkUp(Link *link)
{
    int fd = openSocket(link);
    if (fd < 0)
        return -1;
    uint8_t hello[HEADER_SIZE] = { 0 };
    hello[0] = link->coreVersion;
    hello[1] = 1;
    put16(hello + 4, link->address);
    uint8_t answer[HEADER_SIZE];
    if (send(fd, hello, HEADER_SIZE, MSG_NOSIGNAL) != HEADER_SIZE || readAll(fd, answer, HEADER_SIZE) != 0 || get16(answer + 2) == 0)
    {
        close(fd);
        return -1;
    }
    struct timeval none = { 0, 0 };
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &none, sizeof none);
    pthread_mutex_lock(&link->mutex);
    link->fd = fd;
    link->address = get16(answer + 2);
    link->coreVersion = answer[0];
    pthread_cond_broadcast(&link->changed);
    pthread_mutex_unlock(&link->mutex);
    return 0;
}

static void linkDown(Link *link)
{
    pthread_mutex_lock(&link->writeMutex);
    pthread_mutex_lock(&link->mutex);
    if (link->fd >= 0)
        close(link->fd);
    link->fd = -1;
    pthread_cond_broadcast(&link->changed);
    pthread_mutex_unlock(&link->mutex);
    pthread_mutex_unlock(&link->writeMutex);
}

static void *receiver(void *argument)
{
    Link *link = argument;
    uint8_t *package = malloc(HEADER_SIZE + MAX_PAYLOAD);
    while (link->running)
    {
        if (linkUp(link) != 0)
        {
            usleep(200 * 1000);
            continue;
        }
        if (link->activated && link->connectCallback != NULL)
            link->connectCallback(link->address);

        while (link->running)
        {
            if (readAll(link->fd, package, HEADER_SIZE) != 0)
                break;
            int length = get16(package + 6);
            if (readAll(link->fd, package + HEADER_SIZE, length) != 0)
                break;
            if (link->rawReceive != NULL)
                link->rawReceive(HEADER_SIZE + length, package);
            if (length == 0)
                continue;

            uint16_t counter = get16(package + 8);
            pthread_mutex_lock(&link->mutex);
            int isResponse = counter != 0 && counter == link->pending && !link->responseReady;
            if (isResponse)
            {
                memcpy(link->response, package + HEADER_SIZE, (size_t)length);
                link->responseLength = length;
                link->responseReady = 1;
                pthread_cond_broadcast(&link->changed);
            }
            pthread_mutex_unlock(&link->mutex);
            if (!isResponse && link->eventCallback != NULL)
                link->eventCallback(get16(package + 4), length, package + HEADER_SIZE);
        }

        linkDown(link);
        if (link->running && link->activated && link->connectCallback != NULL)
            link->connectCallback(0);
    }
    free(package);
    return NULL;
}

static int hasConnection(Link *link, uint32_t address)
{
    for (int i = 0; i < link->connectionCount; i++)
        if (link->connections[i] == address)
            return 1;
    return 0;
}

int XnpCreateLinkTcp(const char *ip, const char *port, EventCallback eventCallback, ConnectCallback connectCallback, Link **linkHandle, uint32_t pingTimeout)
{
    (void)pingTimeout;
    if (ip == NULL || port == NULL || linkHandle == NULL)
        return InvalidPointer;
    Link *link = calloc(1, sizeof(Link));
    if (link == NULL)
        return AllocationError;
    strncpy(link->host, ip, sizeof link->host - 1);
    strncpy(link->port, port, sizeof link->port - 1);
    link->fd = -1;
    link->coreVersion = 1;
    link->eventCallback = eventCallback;
    link->connectCallback = connectCallback;
    link->response = malloc(MAX_PAYLOAD);
    pthread_mutex_init(&link->mutex, NULL);
    pthread_mutex_init(&link->writeMutex, NULL);
    pthread_cond_init(&link->changed, NULL);
    link->running = 1;
    if (link->response == NULL || pthread_create(&link->thread, NULL, receiver, link) != 0)
    {
        free(link->response);
        free(link);
        return AllocationError;
    }
    *linkHandle = link;
    return Ok;
}

static void deadline(struct timespec *at, uint32_t milliseconds)
{
    clock_gettime(CLOCK_REALTIME, at);
    at->tv_sec += milliseconds / 1000;
    at->tv_nsec += (long)(milliseconds % 1000) * 1000000L;
    if (at->tv_nsec >= 1000000000L)
    {
        at->tv_sec++;
        at->tv_nsec -= 1000000000L;
    }
}

int XnpActivateLink(Link *link, uint32_t connectTimeout, uint32_t *clientAddress)
{
    if (link == NULL || clientAddress == NULL)
        return InvalidLink;
    struct timespec at;
    deadline(&at, connectTimeout);
    pthread_mutex_lock(&link->mutex);
    int waited = 0;
    while (link->fd < 0 && waited == 0)
        waited = pthread_cond_timedwait(&link->changed, &link->mutex, &at);
    int up = link->fd >= 0;
    *clientAddress = up ? link->address : 0;
    link->activated = 1;
    pthread_mutex_unlock(&link->mutex);
    return up ? Ok : NotConnected;
}

int XnpConnectLink(const char *ip, const char *port, uint32_t connectTimeout, EventCallback eventCallback, ConnectCallback connectCallback, Link **linkHandle, uint32_t *clientAddress, uint32_t pingTimeout)
{
    int result = XnpCreateLinkTcp(ip, port, eventCallback, connectCallback, linkHandle, pingTimeout);
    return result == Ok ? XnpActivateLink(*linkHandle, connectTimeout, clientAddress) : result;
}

int SwitchLinkToTcp(Link *link, const char *ip, const char *port, uint32_t connectTimeout, uint32_t pingTimeout)
{
    (void)connectTimeout;
    (void)pingTimeout;
    if (link == NULL)
        return InvalidLink;
    pthread_mutex_lock(&link->mutex);
    strncpy(link->host, ip, sizeof link->host - 1);
    strncpy(link->port, port, sizeof link->port - 1);
    if (link->fd >= 0)
        shutdown(link->fd, SHUT_RDWR);
    pthread_mutex_unlock(&link->mutex);
    return Ok;
}

int XnpDisconnectLink(Link *link)
{
    if (link == NULL)
        return InvalidLink;
    pthread_mutex_lock(&link->mutex);
    link->running = 0;
    if (link->fd >= 0)
        shutdown(link->fd, SHUT_RDWR);
    pthread_mutex_unlock(&link->mutex);
    pthread_join(link->thread, NULL);
    linkDown(link);
    pthread_cond_destroy(&link->changed);
    pthread_mutex_destroy(&link->writeMutex);
    pthread_mutex_destroy(&link->mutex);
    free(link->response);
    free(link);
    return Ok;
}

int XnpConnectLinkCirronet(const char *comPort, int8_t network, uint8_t lockoutKey, uint32_t connectTimeout, EventCallback eventCallback, ConnectCallback connectCallback, Link **linkHandle, uint32_t *clientAddress, uint32_t pingTimeout, int carrierDetect)
{
    return NotConnected;
}

int XnpCreateLinkCirronet(const char *comPort, int8_t network, uint8_t lockoutKey, EventCallback eventCallback, ConnectCallback connectCallback, Link **linkHandle, uint32_t pingTimeout, int carrierDetect)
{
    return NotConnected;
}

int SwitchLinkToCirronet(Link *link, const char *comPort, int8_t network, uint8_t lockoutKey, uint32_t connectTimeout, uint32_t pingTimeout, int carrierDetect)
{
    return NotConnected;
}

int XnpSetupConnection(Link *link, uint32_t address, const char *deviceModel)
{
    (void)deviceModel;
    if (link == NULL)
        return InvalidLink;
    pthread_mutex_lock(&link->mutex);
    int result = Ok;
    if (!hasConnection(link, address))
    {
        if (link->connectionCount < MAX_CONNECTIONS)
            link->connections[link->connectionCount++] = address;
        else
            result = AllocationError;
    }
    pthread_mutex_unlock(&link->mutex);
    return result;
}

int XnpDeleteConnection(Link *link, uint32_t address)
{
    if (link == NULL)
        return InvalidLink;
    pthread_mutex_lock(&link->mutex);
    for (int i = 0; i < link->connectionCount; i++)
        if (link->connections[i] == address)
            link->connections[i--] = link->connections[--link->connectionCount];
    pthread_mutex_unlock(&link->mutex);
    return Ok;
}

/* Sends the FI request and waits for its response: the request timeout (FI header bytes 3-4,
 * seconds; 0xFFFF waits forever) plus one second. */
int XnpSendRequest(Link *link, uint32_t address, int length, const uint8_t *data, int *inLength, uint8_t *inData, int requiresRegistration)
{
    if (link == NULL)
        return InvalidLink;
    if (data == NULL || inLength == NULL || inData == NULL)
        return InvalidPointer;
    *inLength = 0;
    if (length < 0 || length > MAX_PAYLOAD)
        return InvalidParameter;

    pthread_mutex_lock(&link->mutex);
    if (link->fd < 0)
    {
        pthread_mutex_unlock(&link->mutex);
        return NotConnected;
    }
    if (requiresRegistration && !hasConnection(link, address))
    {
        pthread_mutex_unlock(&link->mutex);
        return WrongAddress;
    }
    if (++link->counter == 0)
        link->counter = 1;
    uint16_t counter = link->counter;
    link->pending = counter;
    link->responseReady = 0;
    pthread_mutex_unlock(&link->mutex);

    int result = sendPackage(link, (uint16_t)address, counter, data, length);
    if (result != Ok)
        return result;

    unsigned timeout = length >= 5 ? get16(data + 3) : 2;
    struct timespec at;
    deadline(&at, (timeout + 1) * 1000u);
    pthread_mutex_lock(&link->mutex);
    int waited = 0;
    while (!link->responseReady && link->fd >= 0 && waited == 0)
        waited = timeout == 0xFFFF ? pthread_cond_wait(&link->changed, &link->mutex) : pthread_cond_timedwait(&link->changed, &link->mutex, &at);
    if (link->responseReady)
    {
        memcpy(inData, link->response, (size_t)link->responseLength);
        *inLength = link->responseLength;
        result = Ok;
    }
    else
    {
        result = link->fd < 0 ? NotConnected : Error;
    }
    link->pending = 0;
    pthread_mutex_unlock(&link->mutex);
    return result;
}

int XnpSendEvent(Link *link, uint32_t address, int length, const uint8_t *data, int requiresRegistration)
{
    if (link == NULL)
        return InvalidLink;
    if (data == NULL)
        return InvalidPointer;
    if (length < 0 || length > MAX_PAYLOAD)
        return InvalidParameter;
    pthread_mutex_lock(&link->mutex);
    int registered = !requiresRegistration || hasConnection(link, address);
    pthread_mutex_unlock(&link->mutex);
    return registered ? sendPackage(link, (uint16_t)address, 0, data, length) : WrongAddress;
}

int XnpGetServerProtocolInfo(Link *link, char **protocolTag, uint16_t *protocolVersion)
{
    if (link == NULL)
        return InvalidLink;
    if (protocolTag == NULL || protocolVersion == NULL)
        return InvalidPointer;
    *protocolTag = strdup("XNP");
    *protocolVersion = link->coreVersion;
    return Ok;
}

int SetRawCallbacks(Link *link, RawCallback rawReceive, RawCallback rawSend)
{
    if (link == NULL)
        return InvalidLink;
    link->rawReceive = rawReceive;
    link->rawSend = rawSend;
    return Ok;
}

/* Kept for the client trace; this stand-in produces no trace channels of its own. */
int SetClientTraceCallbacks(Link *link, TraceActiveCallback traceActive, TraceEventCallback traceEvent)
{
    if (link == NULL)
        return InvalidLink;
    link->traceActive = traceActive;
    link->traceEvent = traceEvent;
    return Ok;
}
